/*
 * Shows a smart banner ad at start, and on click marks levels 1–24 of all four banks as done,
 * which unlocks every menu button.
 */
using UnityEngine;

public class PlayerPrefsAll : MonoBehaviour
{
	void Start(){
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SMART_BANNER, AdmobAd.AdLayout.CENTER);
	}

	void OnMouseUp ()
	{
		
		for (int i = 1; i <= 24; i++) {
			PlayerPrefs.SetInt ("lvl_1_" + i, 1);
			PlayerPrefs.SetInt ("lvl_2_" + i, 1);
			PlayerPrefs.SetInt ("lvl_3_" + i, 1);
			PlayerPrefs.SetInt ("lvl_4_" + i, 1);
		}
	}
}
