// Stand-in for the Unity engine (its maths types: vectors, quaternion, colours, rect, ray, Mathf, Random), written for this project.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0f, 0f); } }
		public static Vector2 one { get { return new Vector2 (1f, 1f); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }
		public static float SqrMagnitude (Vector2 v) { return v.sqrMagnitude; }
		public static Vector2 Lerp (Vector2 a, Vector2 b, float t) { t = Mathf.Clamp01 (t); return new Vector2 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3 (1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }

		public float this [int i]
		{
			get { return i == 0 ? x : i == 1 ? y : i == 2 ? z : throw new IndexOutOfRangeException (); }
			set { if (i == 0) x = value; else if (i == 1) y = value; else if (i == 2) z = value; else throw new IndexOutOfRangeException (); }
		}
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01 (t); }
		// Unsigned angle in degrees between two directions.
		public static float Angle (Vector3 a, Vector3 b)
		{
			float m = (float)Math.Sqrt (a.sqrMagnitude * b.sqrMagnitude);
			if (m < 1e-15f) return 0f;
			return (float)(Math.Acos (Mathf.Clamp (Dot (a, b) / m, -1f, 1f)) * 180.0 / Math.PI);
		}
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		// Equal when nearer than a hundred-thousandth, so float drift still compares equal.
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode () { return HashCode.Combine (x, y, z); }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized;
			double h = angle * Mathf.Deg2Rad * 0.5;
			float s = (float)Math.Sin (h);
			return new Quaternion (n.x * s, n.y * s, n.z * s, (float)Math.Cos (h));
		}

		// Rotates about Z, then X, then Y (degrees).
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}
		public static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }

		// Angles in [0, 360) such that Euler(eulerAngles) gives this rotation back.
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = Normalized (this);
				float m02 = 2f * (q.x * q.z + q.w * q.y), m22 = 1f - 2f * (q.x * q.x + q.y * q.y);
				float m10 = 2f * (q.x * q.y + q.w * q.z), m11 = 1f - 2f * (q.x * q.x + q.z * q.z);
				float m12 = 2f * (q.y * q.z - q.w * q.x), m00 = 1f - 2f * (q.y * q.y + q.z * q.z);
				float m20 = 2f * (q.x * q.z - q.w * q.y);
				double ex = Math.Asin (Mathf.Clamp (-m12, -1f, 1f)), ey, ez;
				if (Math.Abs (m12) < 0.99999f) { ey = Math.Atan2 (m02, m22); ez = Math.Atan2 (m10, m11); }
				else { ey = Math.Atan2 (-m20, m00); ez = 0; }
				return new Vector3 (Wrap (ex), Wrap (ey), Wrap (ez));
			}
		}
		static float Wrap (double rad) { float d = Mathf.Repeat ((float)(rad * 180.0 / Math.PI), 360f); return d >= 360f ? 0f : d; }

		public static Quaternion LookRotation (Vector3 forward) { return LookRotation (forward, Vector3.up); }
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized;
			// A zero forward gives identity without any message here; Unity also returns identity
			// but logs that the look rotation viewing vector is zero.
			if (f.sqrMagnitude == 0f) return identity;
			Vector3 r = Vector3.Cross (up, f);
			if (r.sqrMagnitude < 1e-12f) r = Vector3.right - f * f.x;   // looking along up: keep world right
			if (r.sqrMagnitude < 1e-12f) r = Vector3.Cross (Vector3.up, f);
			r = r.normalized;
			Vector3 u = Vector3.Cross (f, r);
			// Rotation matrix with columns r, u, f turned into a quaternion.
			float t = r.x + u.y + f.z;
			Quaternion q;
			if (t > 0f) { float s = (float)Math.Sqrt (t + 1f) * 2f; q = new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s); }
			else if (r.x > u.y && r.x > f.z) { float s = (float)Math.Sqrt (1f + r.x - u.y - f.z) * 2f; q = new Quaternion (0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s); }
			else if (u.y > f.z) { float s = (float)Math.Sqrt (1f + u.y - r.x - f.z) * 2f; q = new Quaternion ((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s); }
			else { float s = (float)Math.Sqrt (1f + f.z - r.x - u.y) * 2f; q = new Quaternion ((f.x + r.z) / s, (f.y + u.z) / s, 0.25f * s, (r.y - u.x) / s); }
			return Normalized (q);
		}

		public static float Dot (Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
		public static Quaternion Inverse (Quaternion q)
		{
			float n = Dot (q, q);
			return n > 0f ? new Quaternion (-q.x / n, -q.y / n, -q.z / n, q.w / n) : q;
		}
		static Quaternion Normalized (Quaternion q)
		{
			float n = (float)Math.Sqrt (Dot (q, q));
			return n > 1e-12f ? new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n) : identity;
		}

		// Normalised linear blend along the shorter way round; t clamped to [0, 1].
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			float sgn = Dot (a, b) < 0f ? -1f : 1f;
			return Normalized (new Quaternion (a.x + (sgn * b.x - a.x) * t, a.y + (sgn * b.y - a.y) * t, a.z + (sgn * b.z - a.z) * t, a.w + (sgn * b.w - a.w) * t));
		}
		// Constant-speed blend along the shorter arc; t clamped to [0, 1].
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			a = Normalized (a); b = Normalized (b);
			double d = Dot (a, b);
			if (d < 0) { d = -d; b = new Quaternion (-b.x, -b.y, -b.z, -b.w); }
			if (d > 0.9995) return Lerp (a, b, t);
			double th = Math.Acos (d), sn = Math.Sin (th);
			float wa = (float)(Math.Sin ((1 - t) * th) / sn), wb = (float)(Math.Sin (t * th) / sn);
			return new Quaternion (a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		// a * b applies b first, then a.
		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2f;
			return v + t * q.w + Vector3.Cross (u, t);
		}
		public override string ToString () { return string.Format ("({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color (float r, float g, float b) : this (r, g, b, 1f) { }
		public static Color white { get { return new Color (1f, 1f, 1f); } }
		public static Color black { get { return new Color (0f, 0f, 0f); } }
		public static Color red { get { return new Color (1f, 0f, 0f); } }
		public static Color grey { get { return new Color (0.5f, 0.5f, 0.5f); } }
		public static implicit operator Color (Color32 c) { return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public override string ToString () { return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		static byte B (float v) { return (byte)Math.Round (Mathf.Clamp01 (v) * 255f); }
		public static implicit operator Color32 (Color c) { return new Color32 (B (c.r), B (c.g), B (c.b), B (c.a)); }
		public override string ToString () { return string.Format ("RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString () { return string.Format ("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}

	public struct Ray
	{
		Vector3 dir;
		public Vector3 origin;
		public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
		public Vector3 GetPoint (float distance) { return origin + dir * distance; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Tan (float f) { return (float)Math.Tan (f); }
		public static float Min (float a, float b) { return a < b ? a : b; }
		public static int Min (int a, int b) { return a < b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }
		// Halves go to the even neighbour.
		public static float Round (float f) { return (float)Math.Round (f); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp (int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01 (float v) { return Clamp (v, 0f, 1f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }
		// t wrapped into [0, length).
		public static float Repeat (float t, float length) { return Clamp (t - (float)Math.Floor (t / length) * length, 0f, length); }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random ();
		// A float in [0, 1], both ends included.
		public static float value { get { return (float)(rng.Next (0, int.MaxValue) / (double)(int.MaxValue - 1)); } }
		// Float range: max included.
		public static float Range (float min, float max) { return min + (max - min) * value; }
		// Int range: max excluded (min returned when they are equal).
		public static int Range (int min, int max)
		{
			if (max > min) return rng.Next (min, max);
			if (max < min) return min - rng.Next (0, min - max);
			return min;
		}
	}
}
