/*
 * Drives a menu of camera-switched screens and level buttons, where each instance is one clickable
 * item set up by its flags or by idbut. Start reads saved progress to show lock and check icons,
 * and reopens the level list that was last played from. OnMouseUp switches cameras or loads the
 * chosen scene, and records its bank in "buttn". Escape backs out of any level list.
 */
using UnityEngine;

public class Menucontroler : MonoBehaviour
{

	/// <summary>
	/// Values 1–80 are four banks of 20 levels; 81–96 are four groups of four extra levels, 21–24
	/// of banks 1–4.
	/// </summary>
	public int idbut;
	public bool ButtonPlay;
	public bool ButtonExit;
	public bool Button_Easy;
	public bool ButtonEasy;
	public bool ButtonNormal;
	public bool ButtonHard;
	public bool CancetToMainMenu;
	public bool CancetToMenuLvlE;
	public bool CancetToMenuLvlM;
	public bool CancetToMenuLvlH;
	public bool CancetToMenuLvlEx;
	public bool DellPlayerPrefs;
	public int star;
	public int locked;
	public int lockednum;
	int lvlnum;
	public Transform check;
	public Transform lockedicon;
	public Camera camera1;
	public Camera camera2;
	public Camera camera3;
	public Camera camera4;
	public Camera camera5;
	public Camera camera6;

	void Start()
	{

		// Plain menu buttons are never shown as locked.
		if (ButtonPlay == true || ButtonExit == true || Button_Easy == true || ButtonEasy == true || ButtonNormal == true || ButtonHard == true || CancetToMainMenu == true || CancetToMenuLvlE == true || CancetToMenuLvlM == true || CancetToMenuLvlH == true || CancetToMenuLvlEx == true || DellPlayerPrefs == true) {
			locked = 1;
		}

		// First run marks level 0 of every bank as done, so level 1 of each bank opens, since
		// level n unlocks from level n-1.
		if (PlayerPrefs.GetInt ("firstlvl") == 0) {
			PlayerPrefs.SetInt ("lvl_1_0", 1);
			PlayerPrefs.SetInt ("lvl_2_0", 1);
			PlayerPrefs.SetInt ("lvl_3_0", 1);
			PlayerPrefs.SetInt ("lvl_4_0", 1);
			PlayerPrefs.SetInt ("firstlvl", 1);
		}

		// A level loaded from this menu stored its bank in "buttn"; coming back then reopens that
		// bank's list, camera3 to camera6 for banks 1 to 4.
		if (PlayerPrefs.GetInt ("buttn") == 1 && PlayerPrefs.GetInt ("MenuStat") == 1) {
			camera2.enabled = false;
			camera3.enabled = true;
		} 
		
		if (PlayerPrefs.GetInt ("buttn") == 2 && PlayerPrefs.GetInt ("MenuStat") == 1) {
			camera2.enabled = false;
			camera4.enabled = true;
		}

		if (PlayerPrefs.GetInt ("buttn") == 3 && PlayerPrefs.GetInt ("MenuStat") == 1) {
			camera2.enabled = false;
			camera5.enabled = true;
		}

		if (PlayerPrefs.GetInt ("buttn") == 4 && PlayerPrefs.GetInt ("MenuStat") == 1) {
			camera2.enabled = false;
			camera6.enabled = true;
		}

		// Cleared right after reading, so only the first instance to run Start sees the stored
		// values.
		PlayerPrefs.SetInt ("buttn", 0);
		PlayerPrefs.SetInt ("MenuStat", 0);

		// The star comes from this level's key and the unlock state from the previous level's key;
		// e.g. idbut 23 gives lvlnum 3, reads lvl_2_3 and is unlocked by lvl_2_2.
		if (idbut >= 1 && idbut <= 20) {
			lvlnum = idbut;
			star = PlayerPrefs.GetInt ("lvl_1_" + lvlnum);
			lockednum = idbut - 1;
			locked = PlayerPrefs.GetInt ("lvl_1_" + lockednum);
		}
		
		if (idbut >= 21 && idbut <= 40) {
			lvlnum = idbut - 20;
			star = PlayerPrefs.GetInt ("lvl_2_" + lvlnum);
			lockednum = idbut - 21;
			locked = PlayerPrefs.GetInt ("lvl_2_" + lockednum);
		} 
		
		if (idbut >= 41 && idbut <= 60) { 
			lvlnum = idbut - 40; 
			star = PlayerPrefs.GetInt ("lvl_3_" + lvlnum);
			lockednum = idbut - 41;
			locked = PlayerPrefs.GetInt ("lvl_3_" + lockednum);
		}  
		
		if (idbut >= 61 && idbut <= 80) { 
			lvlnum = idbut - 60; 
			star = PlayerPrefs.GetInt ("lvl_4_" + lvlnum); 
			lockednum = idbut - 61;
			locked = PlayerPrefs.GetInt ("lvl_4_" + lockednum); 
		} 
		
		// Extra levels open once level 20 of the bank is done, otherwise locked keeps its
		// inspector value; e.g. idbut 82 gives lvlnum 22 and reads lvl_1_22.
		if (idbut >= 81 && idbut <= 84) { 
			if (PlayerPrefs.GetInt ("lvl_1_20") == 1) {
				locked = 1;
			} 
			
			lvlnum = idbut - 60;  
			star = PlayerPrefs.GetInt ("lvl_1_" + lvlnum);  
		} 
		
		if (idbut >= 85 && idbut <= 88) { 
			if (PlayerPrefs.GetInt ("lvl_2_20") == 1) {
				locked = 1;
			}
			
			lvlnum = idbut - 64; 
			star = PlayerPrefs.GetInt ("lvl_2_" + lvlnum); 
		} 
		
		if (idbut >= 89 && idbut <= 92) { 
			if (PlayerPrefs.GetInt ("lvl_3_20") == 1) {
				locked = 1;
			} 
			
			lvlnum = idbut - 68; 
			star = PlayerPrefs.GetInt ("lvl_3_" + lvlnum); 
		} 
		
		if (idbut >= 93 && idbut <= 96) { 
			if (PlayerPrefs.GetInt ("lvl_4_20") == 1) {
				locked = 1;
			} 
			
			lvlnum = idbut - 72; 
			star = PlayerPrefs.GetInt ("lvl_4_" + lvlnum); 
		}

		// Any value but 1, including a missing key read as 0, puts the lock icon just in front of
		// the button.
		if (locked != 1) {
			Instantiate (lockedicon, new Vector3 (transform.position.x, transform.position.y, transform.position.z - 0.6f), Quaternion.Euler(90, 0, 180));
		}

		if (star == 1) {
			Instantiate (check, new Vector3 (transform.position.x, transform.position.y - 0.6f, transform.position.z + 0.5f), Quaternion.Euler (90, 0, 180));
		}
	}
	
	/// <summary>
	/// Each flag is checked on its own, so an item with several flags set performs all of their
	/// actions.
	/// </summary>
	void OnMouseUp()
	{
		if (ButtonExit == true) {
			Application.Quit ();
		}
		
		if (ButtonPlay == true) {
			camera1.enabled = false;
			camera2.enabled = true; 
		}
		
		if (CancetToMainMenu == true) {
			camera2.enabled = false;
			camera1.enabled = true;
		} 
		
		if (Button_Easy == true) {
			camera2.enabled = false;
			camera3.enabled = true;
		}
		
		if (ButtonEasy == true) {
			camera2.enabled = false;
			camera4.enabled = true;
		}
		
		if (ButtonNormal == true) {
			camera2.enabled = false;
			camera5.enabled = true;
		}
		
		if (ButtonHard == true) {
			camera2.enabled = false;
			camera6.enabled = true;
		} 
		
		if (CancetToMenuLvlE == true) {
			camera3.enabled = false;
			camera2.enabled = true;
		} 
		
		if (CancetToMenuLvlM == true) {
			camera4.enabled = false;
			camera2.enabled = true;
		} 
		
		if (CancetToMenuLvlH == true) {
			camera5.enabled = false;
			camera2.enabled = true;
		}
		
		if (CancetToMenuLvlEx == true) {
			camera6.enabled = false;
			camera2.enabled = true;
		} 
		
		// Wipes all saved progress, best times and sound settings; the first-run defaults come
		// back only on the next Start.
		if (DellPlayerPrefs == true) {
			PlayerPrefs.DeleteAll();
		}
		
		// The scene index is the position within the bank, so one scene serves all four banks;
		// e.g. idbut 45 loads scene 5 and stores bank 3 for Timer and for the return here.
		if (idbut >= 1 && idbut <= 20) {
			Application.LoadLevel (idbut);
			PlayerPrefs.SetInt ("buttn", 1);
		}
		
		if (idbut >= 21 && idbut <= 40) {
			Application.LoadLevel (idbut - 20);
			PlayerPrefs.SetInt ("buttn", 2);

		}
		
		if (idbut >= 41 && idbut <= 60) { 
			Application.LoadLevel (idbut - 40);
			PlayerPrefs.SetInt ("buttn", 3);

		} 
		
		if (idbut >= 61 && idbut <= 80) { 
			Application.LoadLevel (idbut - 60);
			PlayerPrefs.SetInt ("buttn", 4); 
		} 
		
		// Extra levels continue the numbering, so idbut 81 and idbut 85 both load scene 21.
		if (idbut >= 81 && idbut <= 84) { 
			Application.LoadLevel (idbut - 60);
			PlayerPrefs.SetInt ("buttn", 1); 
		} 
		
		if (idbut >= 85 && idbut <= 88) { 
			Application.LoadLevel (idbut - 64);
			PlayerPrefs.SetInt ("buttn", 2); 
		} 
		
		if (idbut >= 89 && idbut <= 92) { 
			Application.LoadLevel (idbut - 68);
			PlayerPrefs.SetInt ("buttn", 3); 
		} 
		
		if (idbut >= 93 && idbut <= 96) { 
			Application.LoadLevel (idbut - 72);
			PlayerPrefs.SetInt ("buttn", 4); 
		}
	}

	/// <summary>
	/// Closes whichever level list is showing and returns to camera2.
	/// </summary>
	void Update() {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (camera3.enabled == true) {
				camera3.enabled = false;
				camera2.enabled = true;
			}
			
			if (camera4.enabled == true) {
				camera4.enabled = false;
				camera2.enabled = true;
			}
			
			if (camera5.enabled == true) {
				camera5.enabled = false;
				camera2.enabled = true;
			}
			
			if (camera6.enabled == true) {
				camera6.enabled = false;
				camera2.enabled = true;
			}
		}
	}
}
