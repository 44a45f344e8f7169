// Stand-in for the Unity engine's player loop and its static services (Application, Time,
// PlayerPrefs, Debug, Input, Cursor, WaitForSeconds, RequireComponent). Engine is the part that
// the host (example/ and the tests) drives: it holds the scene builders and steps frames.
// Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Real seconds in one frame: 30 frames a second.</summary>
		public const float frameStep = 1f / 30;
		const float Epsilon = 1e-4f;

		/// <summary>The builder of each scene, by build index.</summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();

		/// <summary>Every object of the loaded scene, in the order it was made.</summary>
		public static List<GameObject> objects = new List<GameObject> ();

		internal static int pendingLevel = -1;
		static bool building;
		static readonly List<Timer> timers = new List<Timer> ();

		/// <summary>A pending Invoke (routine null) or a coroutine waiting to go on.</summary>
		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float wait;
		}

		/// <summary>One frame: a pending LoadLevel, then Start, Update, Invokes and coroutines.</summary>
		public static void Step ()
		{
			if (pendingLevel >= 0)
				Load ();
			Time.frameCount++;
			Time.deltaTime = frameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				behaviours.AddRange (o.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour b in behaviours) {
				if (Runs (b) && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (Runs (b) && b.started)
					Call (b, "Update");
			}
			foreach (Timer t in timers.ToArray ()) {
				if (!t.owner || (t.wait -= Time.deltaTime) > Epsilon)
					continue;
				timers.Remove (t);
				if (t.routine == null)
					Call (t.owner, t.method);
				else
					StartCoroutine (t.owner, t.routine);
			}
		}

		static bool Runs (MonoBehaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Load ()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects = new List<GameObject> ();
			timers.Clear ();
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			building = true;
			try {
				scenes [Application.loadedLevel] ();
			} finally {
				building = false;
			}
			foreach (GameObject o in objects.ToArray ()) {
				if (o.transform.parent == null)
					AwakeAll (o);
			}
		}

		/// <summary>Awake, once, for each behaviour of an active object and its children.</summary>
		internal static void AwakeAll (GameObject o)
		{
			if (building || !o.activeInHierarchy)
				return;
			foreach (Component c in o.components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			for (int i = 0; i < o.transform.childCount; i++)
				AwakeAll (o.transform.GetChild (i).gameObject);
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay)
		{
			timers.Add (new Timer { owner = owner, method = method, wait = delay });
		}

		/// <summary>Runs the routine to its first yield, then waits as it says.</summary>
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds w = routine.Current as WaitForSeconds;
				timers.Add (new Timer { owner = owner, routine = routine, wait = w == null ? 0 : w.seconds });
			}
		}

		/// <summary>Calls the method, whatever its access, if the behaviour has it; an exception is
		/// printed, as Unity's console shows it, and the game goes on.</summary>
		internal static bool Call (MonoBehaviour b, string name, params object[] args)
		{
			foreach (MethodInfo m in b.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (m.Name != name || m.GetParameters ().Length != args.Length)
					continue;
				try {
					m.Invoke (b, args);
				} catch (TargetInvocationException e) {
					Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
					Console.WriteLine (e.InnerException.StackTrace.Split ('\n') [0].Trim ());
				}
				return true;
			}
			return false;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the next frame; code after the call still runs.</summary>
		public static void LoadLevel (int index) { Engine.pendingLevel = index; }

		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	/// <summary>Kept in memory, across scene loads.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { ints [key] = value; }

		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	/// <summary>State that the host sets.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static readonly HashSet<string> buttons = new HashSet<string> (), buttonsDown = new HashSet<string> (), buttonsUp = new HashSet<string> ();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) { return touches [index]; }

		public static float GetAxis (string axisName)
		{
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}

		/// <summary>Axes here are not smoothed, so the raw value is the same set value.</summary>
		public static float GetAxisRaw (string axisName) { return GetAxis (axisName); }

		public static bool GetButton (string buttonName) { return buttons.Contains (buttonName); }

		public static bool GetButtonDown (string buttonName) { return buttonsDown.Contains (buttonName); }

		public static bool GetButtonUp (string buttonName) { return buttonsUp.Contains (buttonName); }
	}

	public struct Touch
	{
		public Vector2 position, deltaPosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	/// <summary>Counts scaled time.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type) { }
	}
}
