// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// call, plus the few that the example needs to play the engine's part. It draws, plays and
// simulates nothing; the example loads the scenes and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class SerializeField : Attribute {
	}

	public class Component {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
		}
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
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class AudioClip {
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		// There is no sound device: the sound that would play is named in the log.
		public void Play () {
			isPlaying = true;
			Debug.Log ("sound: " + gameObject.name);
		}
	}

	/// <summary>
	/// Kept in memory for the run, with no file or setting behind it.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
	}

	public static class Application {
		public static int loadedLevel;
		public static bool isQuitting;

		public static void LoadLevel (int index) {
			SceneManagement.SceneManager.requestedScene = index;
		}
		public static void Quit () {
			isQuitting = true;
		}
		// There is no browser: the address is printed.
		public static void OpenURL (string url) {
			Debug.Log ("open url: " + url);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public enum KeyCode {
		None,
		Escape
	}

	public static class Input {
		// The key pressed in this frame; the engine sets it for one frame only.
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class Collision {
		public GameObject gameObject;
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Scrollbar : Component {
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// The scene that Application.LoadLevel asked for, which the engine loads once the current
		// call or frame has ended; -1 while none is asked for.
		public static int requestedScene = -1;
	}
}
