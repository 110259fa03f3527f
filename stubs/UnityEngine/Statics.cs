// Stand-in for the Unity engine (not rebuilt): the static services the scripts call. Nothing is
// drawn or played; what GUI was asked to draw, the volume and the URLs are kept or printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	/// <summary>What the host set for the current frame.</summary>
	public static class Input
	{
		static bool down, up;
		static KeyCode keyUp;
		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches { get; private set; } = new Touch[0];
		public static bool multiTouchEnabled;

		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
		public static bool GetKeyUp (KeyCode key) { return key == keyUp; }

		/// <summary>Host side: the input of the next frame.</summary>
		public static void Set (Vector3 mouse, bool buttonDown, bool buttonUp, KeyCode released, params Touch[] fingers)
		{
			mousePosition = mouse;
			down = buttonDown;
			up = buttonUp;
			keyUp = released;
			touches = fingers;
		}
	}

	/// <summary>time and deltaTime are scaled by timeScale; inside FixedUpdate deltaTime is 0.02.</summary>
	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Application
	{
		internal static string pending;
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene switches at the end of the frame.</summary>
		public static void LoadLevel (string name) { pending = name; }

		public static void OpenURL (string url) { Debug.Log ("OpenURL: " + url); }
	}

	/// <summary>Int values by key, kept in a text file of key=value lines at path.</summary>
	public static class PlayerPrefs
	{
		static string file = "playerprefs.txt";
		static Dictionary<string, int> values;

		/// <summary>Setting it drops the values in memory; the next call reads the new file.</summary>
		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file)) {
							int eq = line.LastIndexOf ('=');
							if (eq > 0)
								values[line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue)
		{
			int v;
			return Values.TryGetValue (key, out v) ? v : defaultValue;
		}
		public static void SetInt (string key, int value) { Values[key] = value; }

		public static void Save () { File.WriteAllLines (file, Lines ()); }

		/// <summary>Host side: what is set now, as key=value.</summary>
		public static string Describe () { return string.Join (" ", Lines ()); }

		static List<string> Lines ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> kv in Values)
				lines.Add (kv.Key + "=" + kv.Value);
			lines.Sort (StringComparer.Ordinal);
			return lines;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Log (message == null ? "Null" : message.ToString ()); }
	}

	public static class GUI
	{
		/// <summary>Host side: one thing OnGUI asked to draw this frame.</summary>
		public class Drawing
		{
			public string text;
			public Texture2D texture;
			public Rect position;
			/// <summary>Degrees that GUI.matrix turned it by.</summary>
			public float rotation;
		}

		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>Host side: what the last frame's OnGUI calls drew.</summary>
		public static readonly List<Drawing> drawn = new List<Drawing> ();

		public static void Label (Rect position, string text) { Draw (position, text, null); }
		public static void Label (Rect position, string text, GUIStyle style) { Draw (position, text, null); }
		public static void DrawTexture (Rect position, Texture2D image) { Draw (position, null, image); }

		static void Draw (Rect position, string text, Texture2D image)
		{
			float angle = (float)(Math.Atan2 (matrix.m10, matrix.m00) * 180 / Math.PI);
			drawn.Add (new Drawing { text = text, texture = image, position = position, rotation = angle });
		}
	}

	public static class GUIUtility
	{
		/// <summary>Turns GUI.matrix by angle degrees around pivot.</summary>
		public static void RotateAroundPivot (float angle, Vector2 pivot)
		{
			double r = angle * Math.PI / 180;
			float c = (float)Math.Cos (r), s = (float)Math.Sin (r);
			Matrix4x4 turn = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c,
				m03 = pivot.x - c * pivot.x + s * pivot.y, m13 = pivot.y - s * pivot.x - c * pivot.y };
			GUI.matrix = turn * GUI.matrix;
		}
	}
}
