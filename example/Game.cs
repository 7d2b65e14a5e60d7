using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: starts the game with its build's scenes, and turns the player's typed
/// commands into taps, drags, keys, waits and UI calls. The tests play through the same methods.
/// </summary>
public static class Game
{
	/// <summary>
	/// A fresh start: builds scene 0 (the persistent objects), runs one frame, loads MainMenu.
	/// </summary>
	public static void Start ()
	{
		Host.Reset (typeof (counter).Assembly);
		Host.Scenes (("Logo", Scenes.Logo), ("MainMenu", Scenes.MainMenu), ("CMain Scene", Scenes.MiniGame), ("Selection_Scene", Scenes.Selection),
			("Cosmetics", () => Scenes.Store (1)), ("Accessories", () => Scenes.Store (2)), ("counter", Scenes.Counter));
		Host.Load (0);
		Host.Frame ();
		Host.Load (1);
	}

	/// <summary>
	/// Runs one command line; returns what it shows, or an error, or "".
	/// </summary>
	public static string Do (string line)
	{
		string[] w = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.Length == 0 ? "" : w [0]) {
			case "":
				return "";
			case "tap":
				Tap (w [1]);
				return "";
			case "drag":
				Drag (w [1], w [2]);
				return "";
			case "key" when w [1] == "escape":
				Escape ();
				return "";
			case "wait":
				Host.Run (float.Parse (w [1], CultureInfo.InvariantCulture));
				return "";
			case "send":
				Send (w [1], w [2], w.Length > 3 ? w [3] : null);
				return "";
			case "show":
				return Show ();
			}
		} catch (ArgumentException e) {
			return e.Message;
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
		}
		return "unknown command: " + line.Trim () + " (tap NAME | drag NAME TO | key escape | wait S | send NAME METHOD [ARG] | show | quit)";
	}

	static GameObject Find (string name) => GameObject.Find (name) ?? throw new ArgumentException ("no active object " + name);

	static Vector3 OnScreen (GameObject o) => Camera.main.WorldToScreenPoint (o.transform.position);

	static void Press (Vector3 at, bool down)
	{
		Host.Pointer (at, down);
		Host.Frame ();
	}

	/// <summary>
	/// Pointer down on the active object, and up the next frame.
	/// </summary>
	public static void Tap (string name)
	{
		Vector3 at = OnScreen (Find (name));
		Press (at, true);
		Press (at, false);
	}

	/// <summary>
	/// Pointer down on the object, moved in ten steps to where the other object is, and up there.
	/// </summary>
	public static void Drag (string name, string to)
	{
		Vector3 from = OnScreen (Find (name)), end = OnScreen (Find (to));
		for (int i = 0; i <= 10; i++)
			Press (Vector3.Lerp (from, end, i / 10f), true);
		Press (end, false);
	}

	public static void Escape ()
	{
		Host.Key (KeyCode.Escape, true);
		Host.Frame ();
		Host.Key (KeyCode.Escape, false);
	}

	/// <summary>
	/// Calls the method on the object's behaviours, as a UI button's On Click or an animation event.
	/// </summary>
	public static void Send (string name, string method, string arg = null)
	{
		if (arg == null)
			Find (name).SendMessage (method);
		else
			Find (name).SendMessage (method, int.TryParse (arg, out int number) ? number : arg);
	}

	public static string Show ()
	{
		StringBuilder s = new StringBuilder ();
		s.AppendLine ("scene: " + Application.loadedLevelName + " (" + Application.loadedLevel + ")  timeScale: " + Time.timeScale);
		foreach (GameObject o in Host.Objects)
			s.AppendLine ("  " + o.name + " " + o.transform.position);
		foreach (Text t in Host.Objects.Select (o => o.GetComponent<Text> ()).Where (t => t != null))
			s.AppendLine ("text " + t.name + ": " + t.text);
		s.AppendLine ("labels: " + string.Join (" | ", Host.Labels));
		s.Append ("prefs: " + string.Join (", ", PlayerPrefs.All));
		return s.ToString ();
	}
}
