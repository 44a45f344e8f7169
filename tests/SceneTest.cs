using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts each test on the scenes as example/ builds them, with no saved prefs, and catches what
/// the game prints.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	StringWriter output = new StringWriter ();

	protected SceneTest ()
	{
		Scenes.Register ();
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	/// <summary>Example commands, in turn.</summary>
	protected static void Run (params string[] lines)
	{
		foreach (string line in lines)
			Program.Run (line);
	}

	/// <summary>What was printed since the last call.</summary>
	protected string Printed ()
	{
		string text = output.ToString ();
		output = new StringWriter ();
		Console.SetOut (output);
		return text;
	}

	protected static T Find<T> (string name) where T : class
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static Vector3 Scale (string name)
	{
		return GameObject.Find (name).transform.localScale;
	}
}
