// The example host: it does the engine's part for the game's scripts, so the game can be played from a
// console. It builds the menu (scene 0) and the level scenes (1-24) in code on the UnityEngine
// stand-in, runs their frames and reads one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host {
	// A ball is inside the goal's trigger while it is nearer than this to the goal.
	const float goalRadius = 2;
	static string[] screens = { "main", "players", "set 1 levels", "set 2 levels", "set 3 levels", "set 4 levels" };
	static HashSet<GameObject> started = new HashSet<GameObject> ();
	static HashSet<GameObject> inGoal = new HashSet<GameObject> ();
	static Texture2D soundOn = new Texture2D { name = "Sound_ON" };
	static Texture2D soundOff = new Texture2D { name = "Sound_OFF" };
	static Camera[] cameras;
	static Transform lockIcon;
	static Transform checkIcon;
	static TextMesh[] stats;
	static Music music;
	static GameObject goal;

	public static void Main () {
		Console.Write (Start ());
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			Console.Write ("> " + line + "\n" + Run (line));
		}
	}

	// Loads the menu and runs its first frame.
	public static string Start () {
		Load (0);
		return Run ("run 1");
	}

	// Carries out one command and tells what the screen shows then.
	public static string Run (string line) {
		string[] words = line.Split (' ');
		string argument = line.Substring (words[0].Length).Trim ();
		float x, y;
		int frames;
		KeyCode key;
		GameObject clicked = words[0] == "click" ? Find (argument) : null;
		if (clicked != null) {
			clicked.SendMessage ("OnMouseUp");
			Step ();
		} else if (words[0] == "click" && GUI.drawn.Contains ("[" + argument + "]")) {
			GUI.pressed = argument;
			Step ();
		} else if (words[0] == "key" && Enum.TryParse (argument, out key)) {
			Input.keysDown.Add (key);
			Step ();
		} else if (words[0] == "tilt" && words.Length == 3 && float.TryParse (words[1], out x) && float.TryParse (words[2], out y)) {
			Input.acceleration = new Vector3 (x, y, 0);
		} else if (words[0] == "run" && int.TryParse (argument, out frames)) {
			for (int i = 0; i < frames; i++) {
				Step ();
			}
		} else {
			return "unknown command or name: " + line + "\n";
		}
		return Shown ();
	}

	// An active object of the loaded scene.
	public static GameObject Find (string name) {
		return GameObject.scene.FirstOrDefault (go => go.activeSelf && go.name == name);
	}

	// One frame, then the scene that a script asked for, with its first frame.
	static void Step () {
		Frame ();
		if (Application.isLoadingLevel) {
			Load (Application.loadedLevel);
			Frame ();
		}
	}

	static void Frame () {
		foreach (GameObject go in Active ()) {
			if (started.Add (go)) {
				go.SendMessage ("Start");
			}
		}
		Send ("FixedUpdate");
		Physics ();
		Send ("Update");
		// OnGUI runs twice, as the engine's layout and repaint passes; the screen shows the second.
		for (int pass = 0; pass < 2; pass++) {
			GUI.drawn.Clear ();
			Send ("OnGUI");
		}
		Input.keysDown.Clear ();
		GUI.pressed = null;
	}

	static GameObject[] Active () {
		return GameObject.scene.Where (go => go.activeSelf).ToArray ();
	}

	static void Send (string message) {
		foreach (GameObject go in Active ()) {
			go.SendMessage (message);
		}
	}

	// Each ball moves by its velocity, slowed by its drag, and enters or leaves the goal's trigger.
	static void Physics () {
		foreach (GameObject ball in Active ().Where (go => go.rigidbody != null)) {
			Rigidbody body = ball.rigidbody;
			body.velocity = body.velocity * Math.Max (0, 1 - body.drag * Time.deltaTime);
			Vector3 position = ball.transform.position;
			ball.transform.position = new Vector3 (position.x + body.velocity.x * Time.deltaTime, position.y + body.velocity.y * Time.deltaTime, position.z + body.velocity.z * Time.deltaTime);
			position = ball.transform.position;
			Vector3 toGoal = new Vector3 (goal.transform.position.x - position.x, goal.transform.position.y - position.y, goal.transform.position.z - position.z);
			bool inside = toGoal.sqrMagnitude < goalRadius * goalRadius;
			if (inside && inGoal.Add (ball)) {
				goal.SendMessage ("OnTriggerEnter", ball.GetComponent<Collider> ());
			}
			if (!inside && inGoal.Remove (ball)) {
				goal.SendMessage ("OnTriggerExit", ball.GetComponent<Collider> ());
			}
		}
	}

	// Scripts' statics and PlayerPrefs carry across, as in the engine.
	static void Load (int level) {
		GameObject.scene.Clear ();
		started.Clear ();
		inGoal.Clear ();
		Application.loadedLevel = level;
		Application.isLoadingLevel = false;
		if (level == 0) {
			BuildMenu ();
		} else {
			BuildLevel (level);
		}
	}

	static void BuildMenu () {
		cameras = new Camera[6];
		for (int i = 0; i < 6; i++) {
			cameras[i] = new GameObject ("camera" + (i + 1)).AddComponent<Camera> ();
			cameras[i].enabled = i == 0;
		}
		lockIcon = Prefab ("lock");
		checkIcon = Prefab ("check");
		// Each button is named for what it does, after the flag it sets where the two differ.
		foreach (string button in "Play:ButtonPlay Exit:ButtonExit Button_Easy ButtonEasy ButtonNormal ButtonHard CancetToMainMenu CancetToMenuLvlE CancetToMenuLvlM CancetToMenuLvlH CancetToMenuLvlEx Reset:DellPlayerPrefs".Split (' ')) {
			string[] nameAndFlag = button.Split (':');
			typeof (Menucontroler).GetField (nameAndFlag.Last ()).SetValue (Button (nameAndFlag[0], 0), true);
		}
		// A level button stands at x = idbut, where its lock and check icons are made.
		for (int id = 1; id <= 96; id++) {
			Button ("level" + id, id).idbut = id;
		}
		MusicObject ();
		new GameObject ("UnlockAll").AddComponent<PlayerPrefsAll> ();
		stat counts = new GameObject ("Stats").AddComponent<stat> ();
		stats = new TextMesh[4];
		for (int i = 0; i < 4; i++) {
			stats[i] = new GameObject ("Stats" + (i + 1)).AddComponent<TextMesh> ();
		}
		counts.Text1 = stats[0];
		counts.Text2 = stats[1];
		counts.Text3 = stats[2];
		counts.Text4 = stats[3];
	}

	static Transform Prefab (string name) {
		GameObject prefab = new GameObject (name);
		prefab.SetActive (false);
		return prefab.transform;
	}

	static Menucontroler Button (string name, float x) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, 0, 0);
		Menucontroler button = go.AddComponent<Menucontroler> ();
		button.camera1 = cameras[0];
		button.camera2 = cameras[1];
		button.camera3 = cameras[2];
		button.camera4 = cameras[3];
		button.camera5 = cameras[4];
		button.camera6 = cameras[5];
		button.lockedicon = lockIcon;
		button.check = checkIcon;
		return button;
	}

	static void MusicObject () {
		GameObject sound = new GameObject ("Sound");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<Renderer> ();
		music = sound.AddComponent<Music> ();
		music.Sound_ON = soundOn;
		music.Sound_OFF = soundOff;
	}

	static void BuildLevel (int level) {
		goal = new GameObject ("goal");
		goal.transform.position = new Vector3 (0, 0, 5);
		finish end = goal.AddComponent<finish> ();
		end.lvl = level;
		end.Sound_ON = soundOn;
		end.Sound_OFF = soundOff;
		GameObject[] balls = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			balls[i] = new GameObject ("ball" + (i + 1));
			balls[i].tag = balls[i].name;
			balls[i].transform.position = new Vector3 (i - 1.5f, 0, 0);
			balls[i].AddComponent<Rigidbody> ();
			balls[i].AddComponent<Collider> ();
			balls[i].AddComponent<Controller> ();
		}
		end.Player1 = balls[0];
		end.Player2 = balls[1];
		end.Player3 = balls[2];
		end.Player4 = balls[3];
		new GameObject ("Timer").AddComponent<Timer> ().lvl = level;
		MusicObject ();
	}

	// On the menu: the shown screen (a camera covers those of lower numbers), its level icons, the
	// stats and the sound icon. In a level: what OnGUI drew. Then the ad stand-in's state.
	static string Shown () {
		string shown;
		if (Application.loadedLevel == 0) {
			int camera = Array.FindLastIndex (cameras, c => c.enabled);
			shown = "screen: " + screens[camera] + "\n";
			if (camera >= 2) {
				shown += "levels: " + LevelIcons (camera - 1) + "\n";
			}
			shown += "stats: " + string.Join (" ", stats.Select (text => text.text)) + "\n";
			shown += "sound: " + music.renderer.material.mainTexture.name + (music.audio.isPlaying ? ", playing" : ", stopped") + "\n";
		} else {
			shown = "level " + Application.loadedLevel + ": " + string.Join (" | ", GUI.drawn) + "\n";
		}
		AdmobAd ad = AdmobAd.Instance ();
		return shown + "ad: banner " + (ad.bannerShown ? "shown (" + ad.bannerType + ", " + ad.bannerLayout + ")" : "hidden") + ", interstitials asked " + ad.interstitialsAsked + "\n";
	}

	// Levels 1-20 of set k are idbut 20(k-1)+1 to 20k, levels 21-24 are idbut 81+4(k-1) to 84+4(k-1).
	static string LevelIcons (int set) {
		List<string> icons = new List<string> ();
		for (int level = 1; level <= 24; level++) {
			int id = level <= 20 ? 20 * (set - 1) + level : 80 + 4 * (set - 1) + level - 20;
			string icon = string.Join ("+", new[] { "lock", "check" }.Where (name => Active ().Any (go => go.name == name && go.transform.position.x == id)));
			icons.Add (level + ":" + (icon == "" ? "open" : icon));
		}
		return string.Join (" ", icons);
	}
}
