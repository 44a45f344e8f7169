// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, RectTransform): the members that src/ calls, plus what the scene builders and the
// frame step of Engine.cs need. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>False for null and for an object of a scene that was unloaded.</summary>
		public static implicit operator bool (Object o) { return o != null && o.alive; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>A new object of the current scene; RectTransform among the types makes it a UI object.</summary>
		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			transform = Array.IndexOf (types, typeof(RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
			foreach (Type type in types) {
				if (type != typeof(RectTransform))
					AddComponent (type);
			}
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			// Only Awake runs on activation here; Unity would also call OnEnable.
			if (!wasActive && activeInHierarchy)
				Engine.AwakeAll (this);
		}

		/// <summary>Only objects active in the hierarchy are found.</summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// A tag that is not defined gives an empty array here, unlike Unity, which throws.
			return Engine.objects.FindAll (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			Attach (c);
			if (activeInHierarchy)
				Engine.AwakeAll (this);
			return c;
		}

		void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
		}

		internal void Remove (Component c)
		{
			components.Remove (c);
			c.destroyed = true;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components) {
				if (c is T)
					return c as T;
			}
			return null;
		}

		public T[] GetComponents<T> () where T : class
		{
			return components.FindAll (c => c is T).ConvertAll (c => c as T).ToArray ();
		}

		/// <summary>Calls the method, whatever its access, on every MonoBehaviour of the object that has it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				// A method is called only when its parameter count matches, so a parameterless
				// method gets no call when a value is sent, unlike Unity, which calls it and
				// ignores the value.
				if (c is MonoBehaviour)
					received |= Engine.Call ((MonoBehaviour)c, methodName, args);
			}
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver on " + name + "!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		internal override bool alive { get { return !destroyed && gameObject.alive; } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }

		/// <summary>Looks at the object, then its children.</summary>
		public T GetComponentInChildren<T> () where T : class
		{
			T found = GetComponent<T> ();
			// Inactive children are searched too, unlike Unity's default, which skips inactive
			// objects.
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild (i).GetComponentInChildren<T> ();
			return found;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: setting it calls no OnEnable or OnDisable, as Unity's property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Engine.Invoke (this, methodName, time);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		/// <summary>Setting it keeps the local values, as SetParent(p, false) does.</summary>
		public Transform parent {
			get { return parentTransform; }
			// Unity's parent property keeps the world position instead.
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		/// <summary>Throws on a bad index, as Unity does.</summary>
		public Transform GetChild (int index) { return children [index]; }

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler (value); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint (localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint (value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		Vector3 TransformPoint (Vector3 p)
		{
			Vector3 inParent = localPosition + localRotation * Vector3.Scale (localScale, p);
			return parent == null ? inParent : parent.TransformPoint (inParent);
		}

		Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 inParent = parent == null ? p : parent.InverseTransformPoint (p);
			Vector3 v = Quaternion.Inverse (localRotation) * (inParent - localPosition);
			return new Vector3 (v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
	}

	/// <summary>The Transform of a UI object.</summary>
	public class RectTransform : Transform
	{
	}
}
