// A plain stand-in for the Unity engine, a host that is not rebuilt: only what src/, the example host
// and the tests call. It renders, plays and simulates nothing; the example host does the engine's part.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// The clone is a new object of the scene, where the host finds it by name and position.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (((Component)original).gameObject.name);
			clone.transform.position = position;
			return clone.transform;
		}
	}

	public class GameObject : Object {
		// Every object made since the host last cleared it: the loaded scene.
		public static List<GameObject> scene = new List<GameObject> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		// Calls the method of that name, private ones too, on each enabled script of the object.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				Behaviour script = component as Behaviour;
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (script != null && script.enabled && method != null) {
					object[] arguments = method.GetParameters ().Length == 0 ? null : new object[] { value };
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Camera : Behaviour { }

	public class Transform : Component {
		public Vector3 position;
	}

	public class Rigidbody : Component {
		public float drag;
		public float angularDrag;
		public Vector3 velocity;

		public void AddForce (Vector3 force) {
			velocity = new Vector3 (velocity.x + force.x, velocity.y + force.y, velocity.z + force.z);
		}
	}

	public class Collider : Component { }

	public class AudioSource : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Material {
		public Texture2D mainTexture;
	}

	public class Texture2D : Object { }

	public class TextMesh : Component {
		public string text;
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public void Normalize () {
			float length = (float)System.Math.Sqrt (sqrMagnitude);
			x /= length;
			y /= length;
			z /= length;
		}

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}

	public struct Quaternion {
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion ();
		}
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public enum KeyCode { Escape }

	public class GUIStyle {
		public int fontSize;

		public GUIStyle () { }

		public GUIStyle (GUIStyle other) {
			fontSize = other.fontSize;
		}
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle ();
		public GUIStyle button = new GUIStyle ();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin ();
		// The caption of the button the host presses: it returns true on the next pass that draws it.
		public static string pressed;
		// What the pass drew, labels as their text and buttons as [caption]; the host clears it.
		public static List<string> drawn = new List<string> ();

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add (text);
		}

		public static void Box (Rect position, string text, GUIStyle style) { }

		public static bool Button (Rect position, string text, GUIStyle style) {
			drawn.Add ("[" + text + "]");
			if (text != pressed) {
				return false;
			}
			pressed = null;
			return true;
		}

		public static bool Button (Rect position, Texture2D image, GUIStyle style) {
			return Button (position, image.name, style);
		}
	}

	// Held in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat (string key) {
			object value;
			return prefs.TryGetValue (key, out value) && value is float ? (float)value : 0;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static void SetFloat (string key, float value) {
			prefs[key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public static class Application {
		public static int loadedLevel;
		// Set by LoadLevel until the host has built the scene loadedLevel.
		public static bool isLoadingLevel;
		public static bool quit;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			isLoadingLevel = true;
		}

		public static void Quit () {
			quit = true;
		}
	}

	// Set by the host.
	public static class Input {
		public static Vector3 acceleration;
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static List<KeyCode> keysDown = new List<KeyCode> ();

		public static float GetAxis (string axisName) {
			float value;
			axes.TryGetValue (axisName, out value);
			return value;
		}

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains (key);
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Time {
		// One frame is one physics step.
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Mathf {
		public static float Floor (float f) {
			return (float)System.Math.Floor (f);
		}
	}
}
