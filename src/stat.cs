/*
 * Counts, for each player count from one to four, how many of the twenty levels have their
 * completion key set, and shows each total out of 20 on its TextMesh.
 */
using UnityEngine;
public class stat : MonoBehaviour {
	private int summa1;
	private int summa2;
	private int summa3;
	private int summa4;
	public TextMesh Text1;
	public TextMesh Text2;
	public TextMesh Text3;
	public TextMesh Text4;
	void Start () {
		summa1 = 0;
		summa2 = 0;
		summa3 = 0;
		summa4 = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		for (int a = 1; a <= 20; a++)
		{
			// Missing keys read as 0, so unplayed levels add nothing.
			summa1 += PlayerPrefs.GetInt("lvl_1_"+a);
			summa2 += PlayerPrefs.GetInt("lvl_2_"+a);
			summa3 += PlayerPrefs.GetInt("lvl_3_"+a);
			summa4 += PlayerPrefs.GetInt("lvl_4_"+a);
		}
		Text1.text  = summa1+"/20";
		Text2.text  = summa2+"/20";
		Text3.text  = summa3+"/20";
		Text4.text  = summa4+"/20";

	}
}
