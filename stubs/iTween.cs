// Stand-in for iTween, the tweening library: a small replacement that does the real tween for the
// calls in src/ (MoveTo and RotateTo with x, y, z, time, delay, easetype, islocal, oncomplete and
// oncompletetarget). Each tween is a component on the moved object, stepped by its Update in scaled
// time. Own code, written from its callers.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInBack
	}

	bool rotate, islocal, begun;
	float time = 1, delay, elapsed;
	EaseType easetype;
	float?[] to;
	Vector3 from;
	string oncomplete;
	GameObject oncompletetarget;

	/// <summary>Keys and values, in turn.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, false); }

	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, args, true); }

	static void Launch (GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.rotate = rotate;
		tween.to = new[] { Number (args, "x"), Number (args, "y"), Number (args, "z") };
		tween.time = Number (args, "time") ?? 1;
		tween.delay = Number (args, "delay") ?? 0;
		tween.islocal = args.Contains ("islocal") && (bool)args ["islocal"];
		if (args.Contains ("easetype"))
			tween.easetype = (EaseType)args ["easetype"];
		tween.oncomplete = args ["oncomplete"] as string;
		tween.oncompletetarget = args ["oncompletetarget"] as GameObject;
	}

	static float? Number (Hashtable args, string key)
	{
		return args.Contains (key) ? Convert.ToSingle (args [key]) : (float?)null;
	}

	Vector3 Value {
		get {
			if (rotate)
				return islocal ? transform.localEulerAngles : transform.rotation.eulerAngles;
			return islocal ? transform.localPosition : transform.position;
		}
		set {
			if (rotate && islocal)
				transform.localEulerAngles = value;
			else if (rotate)
				transform.rotation = Quaternion.Euler (value);
			else if (islocal)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	float Ease (float t)
	{
		const float overshoot = 1.70158f;
		return easetype == EaseType.easeInBack ? t * t * ((overshoot + 1) * t - overshoot) : t;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun) {
			begun = true;
			from = Value;
		}
		Vector3 end = new Vector3 (to [0] ?? from.x, to [1] ?? from.y, to [2] ?? from.z);
		float t = (elapsed - delay) / time;
		bool done = t >= 1 - 1e-4f;
		Value = done ? end : from + (end - from) * Ease (t);
		if (done) {
			gameObject.Remove (this);
			if (oncomplete != null)
				(oncompletetarget ? oncompletetarget : gameObject).SendMessage (oncomplete);
		}
	}
}
