// Stand-in for the Unity engine (4.x API): its vectors, rays, planes, rects, colours and GUI matrix.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		// Equal within the engine's tolerance.
		public static bool operator == (Vector3 a, Vector3 b) { return Dot (a - b, a - b) < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }

		/// <summary>
		/// A zero vector gives NaN here; Unity's normalized gives a zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / (float)Math.Sqrt (Dot (this, this))); } }

		public override string ToString () { return FormattableString.Invariant ($"({x:F5}, {y:F5}, {z:F5})"); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Matrix4x4
	{
		// Only the rows that place GUI points on the screen are kept: x' = m00 x + m01 y + m03, y' = m10 x + m11 y + m13.
		float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m;
			m.m00 = (1 - 2 * (q.y * q.y + q.z * q.z)) * s.x;
			m.m01 = 2 * (q.x * q.y - q.z * q.w) * s.y;
			m.m03 = pos.x;
			m.m10 = 2 * (q.x * q.y + q.z * q.w) * s.x;
			m.m11 = (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y;
			m.m13 = pos.y;
			return m;
		}

		// The GUI point that this matrix places at screen point (x, y).
		internal Vector3 Unmap (float x, float y)
		{
			float det = m00 * m11 - m01 * m10;
			x -= m03;
			y -= m13;
			return new Vector3 ((m11 * x - m01 * y) / det, (m00 * y - m10 * x) / det, 0);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }

		public override string ToString () { return FormattableString.Invariant ($"({x}, {y}, {width}, {height})"); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint (float distance) { return origin + direction * distance; }
	}

	/// <summary>
	/// No fields here, unlike Unity's point, normal and distance.
	/// </summary>
	public struct RaycastHit
	{
	}

	public struct Plane
	{
		Vector3 normal;
		float distance;

		public Plane (Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal.normalized;
			distance = -Vector3.Dot (normal, inPoint);
		}

		// True where the ray meets the plane ahead of its origin; enter is the distance along it.
		public bool Raycast (Ray ray, out float enter)
		{
			float along = Vector3.Dot (ray.direction, normal);
			if (Math.Abs (along) < 1e-6f) {
				enter = 0;
				return false;
			}
			enter = (-Vector3.Dot (ray.origin, normal) - distance) / along;
			return enter > 0;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }

		public override string ToString () { return FormattableString.Invariant ($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"); }
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}
}
