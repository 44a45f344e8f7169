// The host that does the engine's part: registers the scene builders, loads scene 0, then reads
// commands from standard input, one a line, and does them, stepping frames at 30 a second.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		// LoadLevel only records the index; this Step builds scene 0, runs Awake, then a first
		// Start and Update, so the scene is live before any command.
		Application.LoadLevel (0);
		Engine.Step ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line == "" || line.StartsWith ("#"))
				continue;
			Console.WriteLine ("> " + line);
			// A missing word or a number that does not parse prints bad command and reading goes
			// on; any other exception ends Main.
			try {
				Run (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("bad command: " + line);
			}
		}
	}

	public static void Run (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word [0]) {
		case "load":
			Application.LoadLevel (int.Parse (word [1]));
			Engine.Step ();
			break;
		case "wait":
			// Seconds become frames at 30 a second, rounded to nearest: 0.1 gives 3 frames, while
			// 0.01 or a negative time gives none.
			for (int frames = (int)Math.Round (Number (word [1]) / Engine.frameStep); frames > 0; frames--)
				Engine.Step ();
			break;
		case "pref":
			// With two words it prints the value instead, and a key never set reads as 0.
			if (word.Length > 2)
				PlayerPrefs.SetInt (word [1], int.Parse (word [2]));
			else
				Console.WriteLine (word [1] + " = " + PlayerPrefs.GetInt (word [1]));
			break;
		case "click":
			if (Send (word [1], word [2], word.Length > 3 ? word [3] : null))
				Engine.Step ();
			break;
		case "show":
			// All text after show is one name, so names with spaces such as Main Camera still
			// work.
			Show (line.Substring (4).Trim ());
			break;
		case "touch":
			// Eight numbers, x y dx dy for each of two fingers; the touches last for this one Step
			// only.
			Input.touches = new[] { Finger (word, 1), Finger (word, 5) };
			Engine.Step ();
			Input.touches = new Touch[0];
			break;
		case "mouse":
			// For example, mouse down Tool 100 200 puts the pointer at (100, 200, 0) and sends
			// OnMouseDown to Tool.
			Input.mousePosition = new Vector3 (Number (word [3]), Number (word [4]), 0);
			if (Send (word [2], "OnMouse" + char.ToUpper (word [1] [0]) + word [1].Substring (1), null))
				Engine.Step ();
			break;
		case "gameover":
			Canvas_Script.gameover = true;
			Engine.Step ();
			break;
		default:
			Console.WriteLine ("unknown command " + word [0]);
			break;
		}
	}

	/// <summary>SendMessage to the named active object; says so when it is not there.</summary>
	static bool Send (string name, string method, string value)
	{
		GameObject target = GameObject.Find (name);
		if (!target) {
			Console.WriteLine ("no active object " + name);
			return false;
		}
		target.SendMessage (method, value);
		return true;
	}

	static float Number (string word)
	{
		// Invariant culture, so a dot is the decimal point whatever the machine's locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static Touch Finger (string[] word, int first)
	{
		return new Touch {
			position = new Vector2 (Number (word [first]), Number (word [first + 1])),
			deltaPosition = new Vector2 (Number (word [first + 2]), Number (word [first + 3]))
		};
	}

	/// <summary>The object's transform, each component with its state, and a line a child.</summary>
	static void Show (string name)
	{
		// Searches Engine.objects rather than GameObject.Find, so inactive objects are shown too;
		// with a repeated name the first made wins.
		GameObject o = Engine.objects.Find (x => x.name == name);
		if (!o) {
			Console.WriteLine ("no object " + name);
			return;
		}
		Transform t = o.transform;
		Console.WriteLine (name + ": active " + o.activeSelf + ", position " + t.position + ", local position " + t.localPosition
			+ ", local scale " + t.localScale + ", local angles " + t.localEulerAngles);
		foreach (Component c in o.GetComponents<Component> ()) {
			string state = c is Behaviour ? " enabled " + ((Behaviour)c).enabled : "";
			if (c is Button)
				state += ", interactable " + ((Button)c).interactable;
			if (c is Text)
				state += ", text \"" + ((Text)c).text + "\", alpha " + Format (((Text)c).color.a);
			if (c is Image)
				state += ", sprite " + (((Image)c).sprite ? ((Image)c).sprite.name : "none");
			if (c is Camera)
				state += ", field of view " + Format (((Camera)c).fieldOfView);
			if (c is Animation)
				state += ", playing " + ((Animation)c).playing;
			Console.WriteLine ("  " + c.GetType ().Name + state);
		}
		for (int i = 0; i < t.childCount; i++) {
			GameObject child = t.GetChild (i).gameObject;
			Console.WriteLine ("  child " + child.name + ": active " + child.activeSelf + ", local scale " + child.transform.localScale);
		}
	}

	static string Format (float f)
	{
		// At most two decimals, trailing zeros dropped: 0.5 gives 0.5, 1 gives 1, 0.333 gives
		// 0.33.
		return f.ToString ("0.##", CultureInfo.InvariantCulture);
	}
}
