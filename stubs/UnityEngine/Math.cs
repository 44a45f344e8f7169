// Stand-in for Unity's maths types (Vector2, Vector3, Quaternion, Color, Color32, Mathf, Random):
// the members that src/ calls, plus the few that the stand-in engine needs. Not Unity's code.
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public float magnitude { get { return (float)System.Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		/// <summary>
		/// Prints three components, as (x, y, 0), where Unity's Vector2 prints two.
		/// </summary>
		public override string ToString () { return ((Vector3)this).ToString (); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static readonly Vector3 one = new Vector3 (1, 1, 1);
		public static readonly Vector3 forward = new Vector3 (0, 0, 1);

		public float magnitude { get { return (float)System.Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		internal N.Vector3 N { get { return new N.Vector3 (x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }

		public override string ToString ()
		{
			// Up to three decimals with trailing zeros dropped, where Unity prints a fixed number
			// of decimals.
			return string.Format (CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	/// <summary>Rotations, on System.Numerics; Euler angles in Unity's order (z, then x, then y).</summary>
	public struct Quaternion
	{
		internal N.Quaternion q;

		internal Quaternion (N.Quaternion q) { this.q = q; }

		public static readonly Quaternion identity = new Quaternion (N.Quaternion.Identity);

		const float Rad = (float)(System.Math.PI / 180);

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * Rad, x * Rad, z * Rad));
		}

		public static Quaternion Euler (Vector3 angles) { return Euler (angles.x, angles.y, angles.z); }

		public Vector3 eulerAngles {
			get {
				float x = q.X, y = q.Y, z = q.Z, w = q.W;
				float sinPitch = System.Math.Clamp (-2 * (y * z - w * x), -1f, 1f);
				return new Vector3 (Degrees ((float)System.Math.Asin (sinPitch)),
					Degrees ((float)System.Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees ((float)System.Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees (float radians)
		{
			float d = radians / Rad % 360 + 0f;
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			float flat = (float)System.Math.Sqrt (forward.x * forward.x + forward.z * forward.z);
			return Euler ((float)System.Math.Atan2 (-forward.y, flat) / Rad, (float)System.Math.Atan2 (forward.x, forward.z) / Rad, 0);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion (N.Quaternion.Slerp (a.q, b.q, Mathf.Clamp (t, 0, 1)));
		}

		/// <summary>
		/// Inverse is internal here, so src/ cannot call it as it can Unity's public
		/// Quaternion.Inverse.
		/// </summary>
		internal static Quaternion Inverse (Quaternion a) { return new Quaternion (N.Quaternion.Inverse (a.q)); }

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion (a.q * b.q); }
		public static Vector3 operator * (Quaternion a, Vector3 v) { return Vector3.From (N.Vector3.Transform (v.N, a.q)); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }

		public static float Sin (float f) { return (float)System.Math.Sin (f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>The integer form: max is excluded.</summary>
		public static int Range (int min, int max) { return random.Next (min, max); }
	}
}
