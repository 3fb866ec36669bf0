// Stand-in for the Unity engine (4.x API), not the engine: the math types the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0, 0);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		/// <summary>Tolerant, as in Unity: equal when closer than 1e-5.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		/// <summary>
		/// Uses the tolerant == above, so near vectors count as equal here; Unity's Equals compares
		/// the components exactly.
		/// </summary>
		public override bool Equals(object o) => o is Vector3 && this == (Vector3)o;
		public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
		/// <summary>
		/// Prints at most two decimals with trailing zeros dropped, as (1.5, 0, 2); Unity 4 prints
		/// one fixed decimal, as (1.5, 0.0, 2.0).
		/// </summary>
		public override string ToString() => "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var distance = (target - current).magnitude;
			return distance <= maxDistanceDelta ? target : current + (target - current) / distance * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}

		/// <summary>In Unity's order: about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z) => About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);

		static Quaternion About(float ax, float ay, float az, float degrees)
		{
			var s = (float)Math.Sin(degrees * Mathf.Deg2Rad / 2);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Mathf.Deg2Rad / 2));
		}

		public Vector3 eulerAngles => new Vector3(
			Mathf.Repeat(Degrees(Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))), 360),
			Mathf.Repeat(Degrees(Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))), 360),
			Mathf.Repeat(Degrees(Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))), 360));

		static float Degrees(double radians) => (float)(radians / Mathf.Deg2Rad);

		/// <summary>Turns forward to the direction; up is always the world's up.</summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) =>
			Euler(-Degrees(Math.Asin(forward.y / forward.magnitude)), Degrees(Math.Atan2(forward.x, forward.z)), 0);

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			if (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			var q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			var n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Clamp01(float t) => t < 0 ? 0 : t > 1 ? 1 : t;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;

		public static float LerpAngle(float a, float b, float t)
		{
			var delta = Repeat(b - a, 360);
			return a + (delta > 180 ? delta - 360 : delta) * Clamp01(t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center => new Vector2(x + width / 2, y + height / 2);

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		/// <summary>
		/// Prints each field in the default float format, as x:0; Unity prints two fixed decimals,
		/// as x:0.00.
		/// </summary>
		public override string ToString() => "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);
		public static Color red => new Color(1, 0, 0, 1);
	}

	/// <summary>
	/// An empty struct here, with no elements or operations, unlike Unity's 4x4 matrix.
	/// </summary>
	public struct Matrix4x4 { }
}
