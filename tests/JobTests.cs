/*
 * The tests play the game only through the host's Start, Run and Find and through the statics that
 * scripts, PlayerPrefs, Input, Application and the ad singleton keep, then check the text the host
 * prints or the prefs left behind. The host's Load clears the scene but none of those statics, so
 * the constructor resets them. Calling Host.Start again mid-test rebuilds the menu from whatever
 * prefs the test has just set.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test a job of JOBS.md, each played through the example host as the engine plays the scripts.
public class JobTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll ();
		finish.pause_on_off = 0;
		finish.TimerStop = 0;
		Music.Sound = 0;
		Timer.TimerMin = 0;
		Timer.TimerSec = 0;
		Timer.newrecord = false;
		Input.acceleration = Vector3.zero;
		Input.axes.Clear ();
		Application.quit = false;
		AdmobAd.Instance ().bannerShown = false;
		AdmobAd.Instance ().interstitialsAsked = 0;
	}

	/// <summary>
	/// On the next frame the host's Physics moves the ball by only velocity times 0.02 before
	/// checking the squared distance against 4, so a slow ball is still inside and the goal gets
	/// OnTriggerEnter. This needs a level to be loaded, because Find returns null when the scene
	/// has no goal.
	/// </summary>
	static void MoveToGoal (string ball) {
		Host.Find (ball).transform.position = Host.Find ("goal").transform.position;
	}

	[Fact]
	public void J1_MenuScreens () {
		Assert.Contains ("screen: main", Host.Start ());
		Assert.Contains ("screen: players", Host.Run ("click Play"));
		// Entries come in pairs, one opening a set and one leaving it. For set 3 the indices are 4
		// and 5, ButtonNormal and CancetToMenuLvlH.
		string[] sets = { "Button_Easy", "CancetToMenuLvlE", "ButtonEasy", "CancetToMenuLvlM", "ButtonNormal", "CancetToMenuLvlH", "ButtonHard", "CancetToMenuLvlEx" };
		for (int set = 1; set <= 4; set++) {
			Assert.Contains ("screen: set " + set + " levels", Host.Run ("click " + sets[2 * set - 2]));
			Assert.Contains ("screen: players", Host.Run ("click " + sets[2 * set - 1]));
		}
		Host.Run ("click ButtonNormal");
		// Escape on a level list is expected to lead back to players, and a second Escape there to
		// change nothing.
		Assert.Contains ("screen: players", Host.Run ("key Escape"));
		Assert.Contains ("screen: players", Host.Run ("key Escape"));
		Assert.Contains ("screen: main", Host.Run ("click CancetToMainMenu"));
		Host.Run ("click Exit");
		Assert.True (Application.quit);
	}

	[Fact]
	public void J2_LevelIconsLockUntilThePreviousLevelIsDone () {
		Host.Start ();
		// ButtonEasy opens set 2, so the prefs below are that set's levels.
		Assert.Contains ("levels: 1:open 2:lock 3:lock", Host.Run ("click ButtonEasy"));
		PlayerPrefs.SetInt ("lvl_2_1", 1);
		PlayerPrefs.SetInt ("lvl_2_20", 1);
		PlayerPrefs.SetInt ("lvl_2_22", 1);
		Host.Start ();
		string list = Host.Run ("click ButtonEasy");
		Assert.Contains ("levels: 1:check 2:open 3:lock", list);
		// Level 20 of set 2 is idbut 40 and shows both icons. Level 22 is idbut 80 + 4 + 2 = 86,
		// which has only a check.
		Assert.Contains ("20:lock+check 21:open 22:check 23:open 24:open", list);
		Host.Run ("click CancetToMenuLvlM");
		Assert.Contains ("21:lock", Host.Run ("click Button_Easy"));
	}

	[Fact]
	public void J3_LevelButtonLoadsTheLevelWithinItsSet () {
		Host.Start ();
		// level25 is idbut 25, which is set 2 level 5 by the LevelIcons formula. The test expects
		// level 5 to load and buttn to hold the set.
		Assert.Contains ("level 5:", Host.Run ("click level25"));
		Assert.Equal (2, PlayerPrefs.GetInt ("buttn"));
		Host.Start ();
		// idbut 93 = 80 + 4·(4 − 1) + 21 − 20, so it is set 4 level 21.
		Assert.Contains ("level 21:", Host.Run ("click level93"));
		Assert.Equal (4, PlayerPrefs.GetInt ("buttn"));
	}

	[Fact]
	public void J4_MenuReopensTheSetsLevelList () {
		PlayerPrefs.SetInt ("buttn", 3);
		PlayerPrefs.SetInt ("MenuStat", 1);
		Assert.Contains ("screen: set 3 levels", Host.Start ());
		Assert.Equal (0, PlayerPrefs.GetInt ("buttn"));
		Assert.Equal (0, PlayerPrefs.GetInt ("MenuStat"));
	}

	[Fact]
	public void J5_ResetDeletesEveryPref () {
		Host.Start ();
		Host.Run ("click UnlockAll");
		Host.Run ("click Reset");
		Assert.Equal (0, PlayerPrefs.GetInt ("lvl_1_1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("firstlvl"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
	}

	[Fact]
	public void J6_UnlockAllMarksEveryLevelDone () {
		Assert.Contains ("ad: banner shown (SMART_BANNER, CENTER)", Host.Start ());
		Host.Run ("click UnlockAll");
		for (int set = 1; set <= 4; set++) {
			for (int level = 1; level <= 24; level++) {
				Assert.Equal (1, PlayerPrefs.GetInt ("lvl_" + set + "_" + level));
			}
		}
	}

	[Fact]
	public void J7_TiltIsCappedAndKeyboardAxesAreNot () {
		Host.Start ();
		Host.Run ("click level1");
		Rigidbody body = Host.Find ("ball1").rigidbody;
		body.velocity = Vector3.zero;
		Host.Run ("tilt 3 4");
		Host.Run ("run 1");
		// A tilt of (3, 4) has length 5 and is expected to give (0.6, 0.8), the same direction
		// with length 1. Tilt y becomes velocity z.
		Assert.Equal (0.6f, body.velocity.x, 4);
		Assert.Equal (0.8f, body.velocity.z, 4);
		Controller controller = body.GetComponent<Controller> ();
		controller.simulateAccelerometer = true;
		controller.force = 2;
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = 1;
		body.velocity = Vector3.zero;
		Host.Run ("run 1");
		// Keyboard axes of 1 with force 2 give (2, 2), length about 2.83, so they are not capped.
		Assert.Equal (2, body.velocity.x, 4);
		Assert.Equal (2, body.velocity.z, 4);
	}

	[Fact]
	public void J8_MusicToggles () {
		Assert.Contains ("sound: Sound_ON, playing", Host.Start ());
		Assert.Contains ("sound: Sound_OFF, stopped", Host.Run ("click Sound"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		Assert.Contains ("sound: Sound_ON, playing", Host.Run ("click Sound"));
		Host.Run ("click level1");
		Host.Run ("key Escape");
		Host.Run ("click Sound_ON");
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		Assert.Contains ("[Sound_OFF]", Host.Run ("run 1"));
		Assert.False (Host.Find ("Sound").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void J9_TimerCountsStopsWhilePausedAndKeepsTheBest () {
		Host.Start ();
		Host.Run ("click level1");
		string playing = Host.Run ("run 50");
		// 50 frames at 0.02 s each make one second.
		Assert.Contains ("Time: 0:01", playing);
		Assert.DoesNotContain ("Best time", playing);
		Host.Run ("key Escape");
		float paused = Timer.TimerSec;
		Host.Run ("run 20");
		Assert.Equal (paused, Timer.TimerSec);
		Host.Run ("click Continue");
		Timer.TimerSec = 59.99f;
		// 59.99 + 0.02 passes 60, so the minutes roll over.
		Assert.Contains ("Time: 1:00", Host.Run ("run 1"));
		Host.Run ("tilt 0 1");
		Host.Run ("run 100");
		// About 60 seconds are already counted, so the ball must reach the goal within the 100
		// frames (2 s) to land in this range.
		Assert.InRange (PlayerPrefs.GetFloat ("AllTime_1_1"), 61, 62);
		Assert.Contains ("Best time: 1:01", Host.Run ("click Replay"));
	}

	[Fact]
	public void J10_TwoPlayerGoalNeedsBothBallsAndTheCountdownHoldsWhilePaused () {
		Host.Start ();
		Host.Run ("click level21");
		finish goal = Host.Find ("goal").GetComponent<finish> ();
		Assert.True (goal.Player2.activeSelf);
		Assert.False (goal.Player3.activeSelf);
		MoveToGoal ("ball1");
		// Level 21 has two balls, so one ball in the goal for 100 frames must not finish it.
		Host.Run ("run 100");
		Assert.Equal (0, finish.pause_on_off);
		MoveToGoal ("ball2");
		Host.Run ("key Escape");
		// While paused, the end countdown must not advance, so pause_on_off stays 1 after 60
		// frames.
		Host.Run ("run 60");
		Assert.Equal (1, finish.pause_on_off);
		Host.Run ("click Continue");
		Host.Run ("run 60");
		Assert.Equal (2, finish.pause_on_off);
		Assert.Equal (1, PlayerPrefs.GetInt ("lvl_2_1"));
	}

	[Fact]
	public void J11_PauseFreezesAndItsButtonsWork () {
		Host.Start ();
		Host.Run ("click level1");
		string pause = Host.Run ("key Escape");
		Assert.Contains ("[Continue] | [Replay] | [Level menu]", pause);
		Assert.Contains ("ad: banner shown (SmartBanner, Center_Down)", pause);
		GameObject ball = Host.Find ("ball1");
		Assert.Equal (10000, ball.rigidbody.drag);
		Assert.False (ball.GetComponent<Controller> ().enabled);
		Assert.Equal (1, finish.TimerStop);
		Assert.Contains ("ad: banner hidden", Host.Run ("click Continue"));
		Assert.Equal (0, ball.rigidbody.drag);
		Assert.True (ball.GetComponent<Controller> ().enabled);
		Host.Run ("click Pause");
		// Pause is a drawn button, not an object, so the click goes through GUI.pressed. Replay
		// reloads level 1 and asks for one interstitial.
		Assert.Contains ("level 1: [Pause]", Host.Run ("click Replay"));
		Assert.Equal (1, AdmobAd.Instance ().interstitialsAsked);
		Host.Run ("key Escape");
		Assert.Contains ("screen: set 1 levels", Host.Run ("click Level menu"));
	}

	[Fact]
	public void J12_EndScreenShowsARecordOnlyWhenTheRunBeatsTheBest () {
		Host.Start ();
		Host.Run ("click level1");
		MoveToGoal ("ball1");
		string end = Host.Run ("run 60");
		Assert.Contains ("New record:  | 0:01 | [Next level>>] | [Replay] | [Level menu]", end);
		Host.Run ("click Replay");
		// Waiting 2 s makes the second run slower than the first, so no record is shown.
		Host.Run ("run 100");
		MoveToGoal ("ball1");
		end = Host.Run ("run 60");
		Assert.Contains ("[Next level>>]", end);
		Assert.DoesNotContain ("New record", end);
		Assert.Contains ("level 2:", Host.Run ("click Next level>>"));
		Host.Start ();
		// Level 20 is the last of the first 20 in set 1, and its end screen is expected to have no
		// Next level button.
		Host.Run ("click level20");
		MoveToGoal ("ball1");
		end = Host.Run ("run 60");
		Assert.Contains ("[Replay] | [Level menu]", end);
		Assert.DoesNotContain ("Next level", end);
	}

	[Fact]
	public void J13_StatsCountLevelsOneToTwenty () {
		for (int level = 1; level <= 5; level++) {
			PlayerPrefs.SetInt ("lvl_3_" + level, 1);
		}
		// Level 21 is set but not counted, so the stats show 5/20.
		PlayerPrefs.SetInt ("lvl_3_21", 1);
		Assert.Contains ("stats: 0/20 0/20 5/20 0/20", Host.Start ());
	}
}
