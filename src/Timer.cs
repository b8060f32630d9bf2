/*
 * Counts elapsed level time while finish.TimerStop is 0, and once it is 2 saves the total if it
 * beats the stored best. The key is built from the bank that the menu left in "buttn" and from
 * lvl. OnGUI draws the running and best times unless the game is paused.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	public int lvl = 1;
	public bool tim = true;

	public static int TimerMin;
	public static float TimerSec;
	public float AllTime;
	GUIStyle gs;
	public float testAllTime;
	public int num;
	float BestMin;
	float BestSec;
	bool besttime;
	public static bool newrecord;

	void Start () {
		num = PlayerPrefs.GetInt ("buttn");
		if (PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl) == 0) { 
			// 100000 marks "no record yet", so any real time is lower and gets saved.
			PlayerPrefs.SetFloat("AllTime_" + num + "_" + lvl, 100000); 
		}
		
		if (PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl) != 100000 && PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl) > 0) { 
			// E.g. a stored 125.7 gives BestMin 2 and BestSec 5, shown as "2:05".
			BestMin = Mathf.Floor(PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl) / 60); 
			BestSec = Mathf.Floor(PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl) - BestMin * 60);
			besttime = true; 
		}
		testAllTime = PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl);
		AllTime = 0;
		TimerMin = 0;
		TimerSec = 0;
		newrecord = false;
	}

	void FixedUpdate () {
		if (finish.TimerStop == 0) {
			if (tim == true) {
				TimerSec += Time.deltaTime;
			}

			if (TimerSec >= 60) {
				TimerSec = 0;
				TimerMin += 1;
			}
		}
		
		if (finish.TimerStop == 2) {
			// This runs every step while TimerStop is 2; after the first save the total equals the
			// stored value, so later steps save nothing more.
			AllTime = TimerMin * 60 + 	TimerSec;	
			
			if (AllTime < PlayerPrefs.GetFloat("AllTime_" + num + "_" + lvl)){
				PlayerPrefs.SetFloat("AllTime_" + num + "_" + lvl, AllTime);
				newrecord = true;
			}
		}
	}
	
	void OnGUI () {
		gs = new GUIStyle(GUI.skin.label);   
		gs.fontSize = 32; 

		if (finish.pause_on_off != 1 && finish.pause_on_off != 2) {
			if (besttime == true) {
				// Seconds below 10 get a leading zero so they always show two digits.
				if (BestSec < 10) {
					GUI.Label(new Rect(Screen.width - 240, 10, 300, 45), "Best time: " + BestMin + ":0" + BestSec, gs);
				} else {
					GUI.Label(new Rect(Screen.width - 240, 10, 300, 45), "Best time: " + BestMin + ":" + BestSec, gs);
				}
			}
			
			if (TimerSec < 10) {
				GUI.Label(new Rect(10, 70, 200, 45), "Time: " + TimerMin + ":0" + Mathf.Floor(TimerSec), gs);
			} else {
				GUI.Label(new Rect(10, 70, 200, 45), "Time: " + TimerMin + ":" + Mathf.Floor(TimerSec), gs);
			}
		}
	}
}
