// Stand-in for the Unity engine (not rebuilt): the value types the scripts use, doing Unity's math.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, which pads vector text to a fixed count of decimals, the 0.## format used by
	/// ToString here drops trailing zeros, so a vector can print as (1, 0.5); Vector3 and Rect
	/// format the same way.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }
		/// <summary>Unsigned angle in degrees, 0 to 180; 0 when either vector is zero.</summary>
		public static float Angle (Vector2 from, Vector2 to)
		{
			float m = from.magnitude * to.magnitude;
			if (m < 1e-15f) return 0;
			return (float)(Math.Acos (Math.Clamp ((from.x * to.x + from.y * to.y) / m, -1f, 1f)) * 180 / Math.PI);
		}
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : zero; } }
		/// <summary>t is clamped to 0..1.</summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		/// <summary>The rotation whose z axis looks along forward and whose y axis is as near up as it can be.</summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized;
			// A zero forward returns identity here with no message, while Unity also returns
			// identity but logs that the look rotation viewing vector is zero.
			if (f.magnitude == 0) return identity;
			Vector3 r = Vector3.Cross (up, f).normalized;
			if (r.magnitude == 0) r = Vector3.Cross (new Vector3 (1, 0, 0), f).normalized;
			Vector3 u = Vector3.Cross (f, r);
			// Columns r, u, f form the rotation matrix; convert it to a quaternion.
			float trace = r.x + u.y + f.z;
			if (trace > 0) {
				float s = (float)Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float q = (float)Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / q, (f.y + u.z) / q, q / 4, (r.y - u.x) / q);
		}

		/// <summary>Normalised linear blend along the shorter way; t is clamped to 0..1.</summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion (a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t,
				a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			float m = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return m > 0 ? new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m) : identity;
		}

	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 center { get { return new Vector2 (x + width / 2, y + height / 2); } }
		/// <summary>Inside when x &lt;= point.x &lt; x + width and likewise for y.</summary>
		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
		public override string ToString () { return string.Format ("({0:0.#}, {1:0.#}, {2:0.#} x {3:0.#})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	/// <summary>Only the 2D affine part GUI needs: m00 m01 m03 over m10 m11 m13.</summary>
	public struct Matrix4x4
	{
		public float m00, m01, m03, m10, m11, m13;
		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }
		public static Matrix4x4 operator * (Matrix4x4 a, Matrix4x4 b)
		{
			return new Matrix4x4 {
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11,
				m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11,
				m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13
			};
		}
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs (f); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }
		public static float Clamp01 (float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
		public static bool Approximately (float a, float b)
		{
			return Math.Abs (b - a) < Math.Max (1e-6f * Math.Max (Math.Abs (a), Math.Abs (b)), float.Epsilon * 8);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Only two keys exist in this stub, with Escape at 27 as in Unity's enum, which defines many
	/// more.
	/// </summary>
	public enum KeyCode { None = 0, Escape = 27 }

	public class Font { }

	public class Texture2D
	{
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}
}
