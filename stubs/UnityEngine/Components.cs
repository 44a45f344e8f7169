// Stand-in for Unity's built-in components (Camera, Terrain, Renderer, MeshRenderer, BoxCollider,
// ParticleSystem, Animator, Animation): the state that src/ reads or writes, nothing drawn.
// Not Unity's code.
using System;

namespace UnityEngine
{
	/// <summary>A perspective camera on a fixed screen of Width by Height pixels.</summary>
	public class Camera : Behaviour
	{
		public const float Width = 1280, Height = 720;

		public float fieldOfView = 60;

		public static Camera main {
			get {
				GameObject o = Engine.objects.Find (x => x.tag == "MainCamera" && x.activeInHierarchy);
				return o ? o.GetComponent<Camera> () : null;
			}
		}

		/// <summary>Half the view's height at depth 1.</summary>
		float HalfHeight { get { return (float)Math.Tan (fieldOfView * Math.PI / 360); } }

		/// <summary>A pixel and a depth in front of the camera to a world point.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			float halfHeight = p.z * HalfHeight, halfWidth = halfHeight * Width / Height;
			Vector3 local = new Vector3 ((p.x / Width * 2 - 1) * halfWidth, (p.y / Height * 2 - 1) * halfHeight, p.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 local = Quaternion.Inverse (transform.rotation) * (p - transform.position);
			float halfHeight = local.z * HalfHeight, halfWidth = halfHeight * Width / Height;
			return new Vector3 ((local.x / halfWidth + 1) / 2 * Width, (local.y / halfHeight + 1) / 2 * Height, local.z);
		}
	}

	/// <summary>A flat terrain: its height is the terrain object's y.</summary>
	public class Terrain : Component
	{
		public static Terrain activeTerrain {
			get {
				GameObject o = Engine.objects.Find (x => x.activeInHierarchy && x.GetComponent<Terrain> () != null);
				return o ? o.GetComponent<Terrain> () : null;
			}
		}

		public float SampleHeight (Vector3 worldPosition) { return transform.position.y; }
	}

	public class Renderer : Behaviour
	{
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class BoxCollider : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>Play keeps the clip playing.</summary>
	public class Animation : Behaviour
	{
		public string playing;

		public void Play (string animation) { playing = animation; }
	}
}
