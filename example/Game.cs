using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity engine's part: it makes each scene's objects in code, as the editor's scene
/// files are not here, sends the scripts their messages by name, runs the frames, and turns each
/// command into a click, a key, a wait or a collision. Each object is named after the field that
/// holds it; fields that no script touches stay empty.
/// </summary>
public class Game {

	const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
	public readonly List<GameObject> objects = new List<GameObject> ();
	MonoBehaviour script;

	public Game () {
		LoadLevel (1);
	}

	void LoadLevel (int level) {
		objects.Clear ();
		SceneManager.requestedScene = -1;
		Application.loadedLevel = level;
		if (level == 1) {
			script = Add<Mainmenu> ("Mainmenu");
			Set ("inapp", Inapp ());
			Set ("quitpanel", Make ("quitpanel", false));
			Set ("gameoneadd", Make ("gameoneadd", true));
		} else if (level == 2) {
			script = Add<Levelsslection> ("Levelsslection");
			Set ("inapp", Inapp ());
			Set ("LockedeBtn", Enumerable.Range (0, 19).Select (i => Make ("LockedeBtn[" + i + "]", true)).ToArray ());
		} else {
			script = Add<Gamemanagermain> ("Gamemanagermain");
			Set ("timermain", 60f);
			Set ("timermaintext", Add<Text> ("timermaintext"));
			foreach (string panel in new string[] { "startpanel", "Startpanelinstrctn", "levelfailpanel", "pausepanel", "quitpanel" })
				Set (panel, Make (panel, false));
			Set ("airportnew", Add<AudioSource> ("airportnew"));
			Add<collision> ("collision");
		}
		Send ("Awake");
		Send ("Start");
	}

	GameObject Make (string name, bool active) {
		GameObject obj = new GameObject (name);
		obj.SetActive (active);
		objects.Add (obj);
		return obj;
	}

	T Add<T> (string name) where T : Component, new () {
		return Make (name, true).AddComponent<T> ();
	}

	InappPurchases Inapp () {
		InappPurchases inapp = Add<InappPurchases> ("inapp");
		inapp.inapp = new GameObject[] { Make ("inapp[0]", true) };
		return inapp;
	}

	void Set (string field, object value) {
		script.GetType ().GetField (field, Members).SetValue (script, value);
	}

	void Send (string message, params object[] args) {
		foreach (MonoBehaviour behaviour in objects.SelectMany (obj => obj.components).OfType<MonoBehaviour> ().ToList ()) {
			MethodInfo method = behaviour.GetType ().GetMethod (message, Members);
			if (method != null)
				method.Invoke (behaviour, args);
		}
	}

	void Frame () {
		Time.deltaTime = Time.timeScale / 60;
		Send ("Update");
		if (SceneManager.requestedScene >= 0)
			LoadLevel (SceneManager.requestedScene);
	}

	/// <summary>
	/// Runs one command: click METHOD [ARG], key KEY, wait SECONDS or collide TAG, then loads the
	/// scene asked for, if any, and prints the scene's state.
	/// </summary>
	public void Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 1 ? words [0] : "";
		if (command == "click") {
			MethodInfo withText = script.GetType ().GetMethod (words [1], new Type[] { typeof (string) });
			MethodInfo method = withText ?? script.GetType ().GetMethod (words [1], Type.EmptyTypes);
			if (method == null)
				Console.WriteLine ("unknown method: " + words [1]);
			else
				method.Invoke (script, method == withText ? new object[] { words.Length > 2 ? words [2] : "" } : null);
		} else if (command == "key" && Enum.TryParse (words [1], out KeyCode key)) {
			Input.keyDown = key;
			Frame ();
			Input.keyDown = KeyCode.None;
		} else if (command == "wait" && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			for (int frame = 0; frame < Math.Round (seconds * 60) && !Application.isQuitting; frame++)
				Frame ();
		} else if (command == "collide") {
			GameObject other = new GameObject ("other");
			other.tag = words [1];
			Send ("OnCollisionEnter", new Collision { gameObject = other });
		} else {
			Console.WriteLine ("unknown command: " + line);
		}
		if (SceneManager.requestedScene >= 0)
			LoadLevel (SceneManager.requestedScene);
		Console.WriteLine (Application.isQuitting ? "quit" : Status ());
	}

	public string Status () {
		string status = "scene " + Application.loadedLevel + ": " + string.Join (" ", objects.Where (obj => obj.activeSelf).Select (obj => obj.name));
		if (script is Gamemanagermain level)
			status += " | timer " + level.timermaintext.text;
		return status + FormattableString.Invariant ($" | timeScale {Time.timeScale} | volume {AudioListener.volume}");
	}
}
