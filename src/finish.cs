/*
 * Runs a finish zone for one level with one to four player balls: trigger callbacks flag each
 * tagged ball inside, and Update starts a countdown once every active ball is in at the same time.
 * When the countdown runs out, the level counts as finished, its completion is saved, and OnGUI
 * swaps the Pause button for a results menu. The static pause_on_off holds the shared state: 0
 * playing, 1 paused by Escape or the Pause button, 2 finished. Update moves it from 0 to 1 or 2,
 * and the menu buttons in OnGUI lead back to 0 or load another scene. While either menu is up, the
 * active players are frozen with huge drag and a disabled Controller, and a banner ad is shown.
 */
using UnityEngine;

public class finish : MonoBehaviour {
	public Texture2D Sound_ON;
	public Texture2D Sound_OFF;
	/// <summary>
	/// Set to 1 while paused and 2 once finished, and back to 0 on Continue or in Start; static, so
	/// it is shared by every instance and outlives scene loads.
	/// </summary>
	public static int TimerStop;
	public Transform spawnPoint1;
	public Transform spawnPoint2;
	public Transform spawnPoint3;
	public Transform spawnPoint4;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject Player3;
	public GameObject Player4;
	/// <summary>
	/// Seconds left on the finish countdown; refilled from Sec in Start and whenever it reaches
	/// zero.
	/// </summary>
	public float S;
	/// <summary>
	/// 0 playing, 1 paused, 2 finished. Because it is static, Start must reset it, or a 1 or 2
	/// would carry into the next loaded scene.
	/// </summary>
	public static int pause_on_off;
	/// <summary>
	/// Set when all active balls were inside at once; cleared only when the countdown ends.
	/// </summary>
	public bool tim;
	public float Sec = 1;
	/// <summary>
	/// Serves both as the level number in saved keys and as the build index passed to
	/// Application.LoadLevel, so level N must sit at scene index N.
	/// </summary>
	public  int lvl = 1;
	private GUIStyle gs;
	public GUIStyle blur;
	private GUIStyle buttongs;
	private GUIStyle recordgs;
	/// <summary>
	/// Each of pl1 to pl4 is 1 while that player's ball is inside the trigger and 0 otherwise, so
	/// their sum counts the balls present.
	/// </summary>
	public int pl1;
	public int pl2;
	public int pl3;
	public int pl4;
	/// <summary>
	/// Number of active players, taken from the saved buttn choice in Start; the zone needs this
	/// many balls inside to start the countdown.
	/// </summary>
	public int num;
	public int sum;

	void Start () {
		AdmobAd.Instance().HideBannerAd();
		pause_on_off = 0;
		// NeverSleep keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		sum = 0;
		pl1 = 0;
		pl2 = 0;
		pl3 = 0;
		pl4 = 0;
		TimerStop = 0;
		// timeScale is global and persists across scene loads, so it is set back to normal speed
		// here.
		Time.timeScale =1;
		S = Sec;
		// buttn holds the chosen player count: players 1 to buttn are activated and the rest
		// disabled, so num matches the number of balls that can reach the zone. Any other value
		// leaves num at 0.
		if (PlayerPrefs.GetInt("buttn")== 1)
		{
			Player1.SetActive(true);
			Player2.SetActive(false);
			Player3.SetActive(false);
			Player4.SetActive(false);
			num = 1;
		}
		if (PlayerPrefs.GetInt("buttn")== 2)
		{
			Player1.SetActive(true);
			Player2.SetActive(true);
			Player3.SetActive(false);
			Player4.SetActive(false);
			num = 2;
		}
		if (PlayerPrefs.GetInt("buttn")== 3)
		{
			Player1.SetActive(true);
			Player2.SetActive(true);
			Player3.SetActive(true);
			Player4.SetActive(false);
			num = 3;
		}
		if (PlayerPrefs.GetInt("buttn")== 4)
		{
			Player1.SetActive(true);
			Player2.SetActive(true);
			Player3.SetActive(true);
			Player4.SetActive(true);
			num = 4;
		}
	}

	void Update () {
		// Escape pauses only while the level is not finished, so it cannot pull the results menu
		// back to the pause menu.
		if (Input.GetKeyDown(KeyCode.Escape) && pause_on_off !=2)
		{
			pause_on_off = 1;
			AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Center_Down);
		}
		// The countdown runs only once tim is set, and holds while paused. Leaving the zone does not
		// stop it, because tim is only cleared when S runs out.
		if (tim == true && pause_on_off == 0)
		{
		// Example: with Sec = 1 at 60 frames per second, S reaches zero after about 60 unpaused
		// frames.
		S-= Time.deltaTime;
		}
		// Expiry finishes the level: S is refilled and tim cleared so the countdown stops, and
		// state 2 makes OnGUI show the results menu.
		if (S <=0) 
		{
			S = Sec;
			tim = false;
			pause_on_off = 2;
			AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Center_Down);
		}
		// Example: with num = 3 and balls 1 and 3 inside, sum is 2 and nothing happens; once ball
		// 2 enters, sum is 3 and the countdown starts.
		sum = pl1+pl2+pl3+pl4;
		if (sum == num)
		{
			// The flags are cleared so the match fires once. Balls that stay inside are not
			// counted again until they exit and re-enter, since OnTriggerEnter fires only on
			// entry, but the countdown keeps running.
			pl1 = 0;
			pl2 = 0;
			pl3 = 0;
			pl4 = 0;
			sum = 0;
			tim = true;
		}	
	}
	/// <summary>
	/// Tags map the colliding ball to its player slot; other tags are ignored.
	/// </summary>
	void OnTriggerEnter (Collider balls) {
		if (balls.tag == "ball1")
		{pl1 = 1;}	
		if (balls.tag == "ball2")
		{pl2 = 1;}			
		if (balls.tag == "ball3")
		{pl3 = 1;}
		if (balls.tag == "ball4")
		{pl4 = 1;}
	}
	/// <summary>
	/// Clears the slot when a ball leaves, so only balls inside at the same moment add up to num.
	/// </summary>
	void OnTriggerExit (Collider balls){
		if (balls.tag == "ball1")
		{pl1 = 0;}	
		if (balls.tag == "ball2")
		{pl2 = 0;}			
		if (balls.tag == "ball3")
		{pl3 =0;}
		if (balls.tag == "ball4")
		{pl4 =0;}
	}
		void OnGUI (){
		// Styles are rebuilt from the current skin on every OnGUI call, and Unity makes several
		// such calls per frame.
		gs = new GUIStyle(GUI.skin.button);
		gs.fontSize = 25;
		buttongs = new GUIStyle(GUI.skin.button);
		buttongs.fontSize = 22;
		recordgs = new GUIStyle(GUI.skin.label);
		recordgs.fontSize = 42;
		if (pause_on_off == 1)
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", blur);
			// One sound button is drawn, its texture chosen by Music.Sound; a click flips the
			// setting and saves it under Sound.
			if (Music.Sound ==1 && GUI.Button(new Rect(Screen.width-90, 20, 70, 70),Sound_ON, gs))
			{
				PlayerPrefs.SetInt("Sound", 0);
				Music.Sound = 0;
			}
			if (Music.Sound ==0 && GUI.Button(new Rect(Screen.width-90, 20, 70, 70),Sound_OFF, gs))
			{
				PlayerPrefs.SetInt("Sound", 1);
				Music.Sound = 1;
			}
			// Set on every OnGUI call while paused; only Continue resets it to 0.
			TimerStop = 1;
			if (num ==1)
			{
				// A drag of 10000 stops the ball almost at once, and the disabled Controller
				// ignores input, which freezes play while the menu is up; this repeats on every
				// OnGUI call.
				Player1.rigidbody.drag = 10000;
				Player1.rigidbody.angularDrag = 10000;
				Player1.GetComponent<Controller>().enabled = false;
				// Buttons are 250 by 60 and centred. Their tops at (h-210)/2, (h-60)/2 and
				// (h+90)/2 sit 75 pixels apart, for example 195, 270 and 345 on a 600-pixel-high
				// screen.
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Continue",gs))
				{
					AdmobAd.Instance().HideBannerAd();
					TimerStop = 0;
					pause_on_off =0;
					Player1.GetComponent<Controller>().enabled = true;
					// Continue sets drag back to 0, not to any value the rigidbody had before the
					// pause.
					Player1.rigidbody.drag = 0;
					Player1.rigidbody.angularDrag = 0;
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay",gs))
				{	AdmobAd.Instance().LoadInterstitialAd(false);
					pause_on_off =0;
					Application.LoadLevel(lvl);
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu",gs))
				{AdmobAd.Instance().HideBannerAd(); PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
					Application.LoadLevel(0);
				}
			}
			// The 2-, 3- and 4-player branches repeat the same menu, freezing and unfreezing
			// Player1 through Player num.
			if (num ==2)
			{
				Player1.rigidbody.drag = 10000;
				Player1.rigidbody.angularDrag = 10000;
				Player1.GetComponent<Controller>().enabled = false;
				Player2.rigidbody.drag = 10000;
				Player2.rigidbody.angularDrag = 10000;
				Player2.GetComponent<Controller>().enabled = false;
			if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Continue",gs))
				{
					AdmobAd.Instance().HideBannerAd();
					TimerStop = 0;
					pause_on_off =0;
					Player1.GetComponent<Controller>().enabled = true;
					Player1.rigidbody.drag = 0;
					Player1.rigidbody.angularDrag = 0;
					Player2.GetComponent<Controller>().enabled = true;
					Player2.rigidbody.drag = 0;
					Player2.rigidbody.angularDrag = 0;					
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay",gs))
				{	AdmobAd.Instance().LoadInterstitialAd(false);
					pause_on_off =0;
					Application.LoadLevel(lvl);
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu",gs))
				{AdmobAd.Instance().HideBannerAd(); PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
					Application.LoadLevel(0);
				}
			}
			if (num ==3)
			{
				Player1.rigidbody.drag = 10000;
				Player1.rigidbody.angularDrag = 10000;
				Player1.GetComponent<Controller>().enabled = false;
				Player2.rigidbody.drag = 10000;
				Player2.rigidbody.angularDrag = 10000;
				Player2.GetComponent<Controller>().enabled = false;
				Player3.rigidbody.drag = 10000;
				Player3.rigidbody.angularDrag = 10000;
				Player3.GetComponent<Controller>().enabled = false;
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Continue",gs))
				{
					AdmobAd.Instance().HideBannerAd();
					TimerStop = 0;
					pause_on_off =0;
					Player1.GetComponent<Controller>().enabled = true;
					Player1.rigidbody.drag = 0;
					Player1.rigidbody.angularDrag = 0;
					Player2.GetComponent<Controller>().enabled = true;
					Player2.rigidbody.drag = 0;
					Player2.rigidbody.angularDrag = 0;	
					Player3.GetComponent<Controller>().enabled = true;
					Player3.rigidbody.drag = 0;
					Player3.rigidbody.angularDrag = 0;					
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay",gs))
				{	AdmobAd.Instance().LoadInterstitialAd(false);
					pause_on_off =0;
					Application.LoadLevel(lvl);
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu",gs))
				{AdmobAd.Instance().HideBannerAd(); PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
					Application.LoadLevel(0);
				}
			}
			if (num ==4)
			{
				Player1.rigidbody.drag = 10000;
				Player1.rigidbody.angularDrag = 10000;
				Player1.GetComponent<Controller>().enabled = false;
				Player2.rigidbody.drag = 10000;
				Player2.rigidbody.angularDrag = 10000;
				Player2.GetComponent<Controller>().enabled = false;
				Player3.rigidbody.drag = 10000;
				Player3.rigidbody.angularDrag = 10000;
				Player3.GetComponent<Controller>().enabled = false;
				Player4.rigidbody.drag = 10000;
				Player4.rigidbody.angularDrag = 10000;
				Player4.GetComponent<Controller>().enabled = false;
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Continue",gs))
				{
					AdmobAd.Instance().HideBannerAd();
					TimerStop = 0;
					pause_on_off =0;
					Player1.GetComponent<Controller>().enabled = true;
					Player1.rigidbody.drag = 0;
					Player1.rigidbody.angularDrag = 0;
					Player2.GetComponent<Controller>().enabled = true;
					Player2.rigidbody.drag = 0;
					Player2.rigidbody.angularDrag = 0;	
					Player3.GetComponent<Controller>().enabled = true;
					Player3.rigidbody.drag = 0;
					Player3.rigidbody.angularDrag = 0;	
					Player4.GetComponent<Controller>().enabled = true;
					Player4.rigidbody.drag = 0;
					Player4.rigidbody.angularDrag = 0;					
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay",gs))
				{	AdmobAd.Instance().LoadInterstitialAd(false);
					pause_on_off =0;
					Application.LoadLevel(lvl);
				}
				if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu",gs))
				{AdmobAd.Instance().HideBannerAd();  PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
					Application.LoadLevel(0);
				}
			}
		}
		if (pause_on_off ==2)
		{
			// Written on every OnGUI call while the level is finished.
			TimerStop = 2;
			// Marks this level cleared for this player count; for example, num 2 on level 7 writes
			// lvl_2_7 = 1. stat.cs sums these keys.
			PlayerPrefs.SetInt("lvl_" + num + "_" + lvl, 1);
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height),"", blur);
			if (Music.Sound ==1 && GUI.Button(new Rect(Screen.width-90, 20, 70, 70),Sound_ON, gs))
			{
				PlayerPrefs.SetInt("Sound", 0);
				Music.Sound = 0;
			}
			if (Music.Sound ==0 && GUI.Button(new Rect(Screen.width-90, 20, 70, 70),Sound_OFF, gs))
			{
				PlayerPrefs.SetInt("Sound", 1);
				Music.Sound = 1;
			}
			// The record is shown only when Timer sets newrecord, using its TimerMin and TimerSec
			// values.
			if (Timer.newrecord == true)
			{
				GUI.Label(new Rect((Screen.width - 50-160)/2, 40, 400, 45), "New record: ", recordgs);
				// Seconds below 10 get a leading zero: 1 minute 7.4 seconds shows as 1:07, while 1
				// minute 12.9 seconds shows as 1:12.
				if (Timer.TimerSec < 10)
				{
					GUI.Label(new Rect((Screen.width - 45-20)/2, 90, 400, 45), Timer.TimerMin + ":0" + Mathf.Floor(Timer.TimerSec), recordgs);
				}
				else 
				{
					GUI.Label(new Rect((Screen.width - 45-20)/2, 90, 400, 45), Timer.TimerMin + ":"  + Mathf.Floor(Timer.TimerSec) , recordgs);
				}


			}
			// Levels below 20 get a Next level button that loads scene index lvl + 1; level 20
			// shows only Replay and Level menu.
			if (lvl < 20)
			{
				if (num ==1)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Next level>>", gs))
					{	pause_on_off =0;
						Application.LoadLevel(lvl+1);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu", gs))
					{AdmobAd.Instance().HideBannerAd();PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
				if (num ==2)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					Player2.rigidbody.drag = 10000;
					Player2.rigidbody.angularDrag = 10000;
					Player2.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Next level>>", gs))
					{	pause_on_off =0;
						Application.LoadLevel(lvl+1);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu", gs))
					{AdmobAd.Instance().HideBannerAd();PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
				if (num ==3)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					Player2.rigidbody.drag = 10000;
					Player2.rigidbody.angularDrag = 10000;
					Player2.GetComponent<Controller>().enabled = false;
					Player3.rigidbody.drag = 10000;
					Player3.rigidbody.angularDrag = 10000;
					Player3.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Next level>>", gs))
					{	pause_on_off =0;
						Application.LoadLevel(lvl+1);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu", gs))
					{AdmobAd.Instance().HideBannerAd(); PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
				if (num ==4)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					Player2.rigidbody.drag = 10000;
					Player2.rigidbody.angularDrag = 10000;
					Player2.GetComponent<Controller>().enabled = false;
					Player3.rigidbody.drag = 10000;
					Player3.rigidbody.angularDrag = 10000;
					Player3.GetComponent<Controller>().enabled = false;
					Player4.rigidbody.drag = 10000;
					Player4.rigidbody.angularDrag = 10000;
					Player4.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 210)/2, 250, 60), "Next level>>", gs))
					{	pause_on_off =0;
						Application.LoadLevel(lvl+1);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 60)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 90)/2, 250, 60), "Level menu", gs))
					{AdmobAd.Instance().HideBannerAd();PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
			}
			else
			{
				if (num ==1)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					// With two buttons the tops are at (h-130)/2 and (h+40)/2, 85 pixels apart,
					// for example 235 and 320 on a 600-pixel-high screen.
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 130)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
						if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 40)/2, 250, 60), "Level menu", gs))
						{AdmobAd.Instance().HideBannerAd();PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
							Application.LoadLevel(0);
						}
				}
				if (num ==2)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					Player2.rigidbody.drag = 10000;
					Player2.rigidbody.angularDrag = 10000;
					Player2.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 130)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
							pause_on_off =0;
							Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 40)/2, 250, 60), "Level menu", gs))
					{AdmobAd.Instance().HideBannerAd();PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
				if (num ==3)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					Player2.rigidbody.drag = 10000;
					Player2.rigidbody.angularDrag = 10000;
					Player2.GetComponent<Controller>().enabled = false;
					Player3.rigidbody.drag = 10000;
					Player3.rigidbody.angularDrag = 10000;
					Player3.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 130)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 40)/2, 250, 60), "Level menu", gs))
					{AdmobAd.Instance().HideBannerAd();PlayerPrefs.SetInt("buttn", num); PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
				if (num ==4)
				{
					Player1.rigidbody.drag = 10000;
					Player1.rigidbody.angularDrag = 10000;
					Player1.GetComponent<Controller>().enabled = false;
					Player2.rigidbody.drag = 10000;
					Player2.rigidbody.angularDrag = 10000;
					Player2.GetComponent<Controller>().enabled = false;
					Player3.rigidbody.drag = 10000;
					Player3.rigidbody.angularDrag = 10000;
					Player3.GetComponent<Controller>().enabled = false;
					Player4.rigidbody.drag = 10000;
					Player4.rigidbody.angularDrag = 10000;
					Player4.GetComponent<Controller>().enabled = false;
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height - 130)/2, 250, 60), "Replay", gs))
					{	AdmobAd.Instance().LoadInterstitialAd(false);
						pause_on_off =0;
						Application.LoadLevel(lvl);
					}
					if (GUI.Button(new Rect((Screen.width - 250)/2, (Screen.height + 40)/2, 250, 60), "Level menu", gs))
					{	AdmobAd.Instance().HideBannerAd();
						PlayerPrefs.SetInt("buttn", num);
						PlayerPrefs.SetInt("MenuStat", 1);
						Application.LoadLevel(0);
					}
				}
			}
			
		}	
		// The Pause button exists only during play. The paused branch above was already checked in
		// this call, so pressing it shows the pause menu on the next OnGUI pass.
		if (pause_on_off ==0 && GUI.Button(new Rect(10, 10, 120, 30), "Pause", buttongs))
		{AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Center_Down) ;
			pause_on_off =1;
		}
	}
}
