// Stand-in for the Unity engine (not rebuilt): the player loop that the host program drives. It
// holds the loaded scene, runs one frame at a time and switches scenes; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The host's scenes by name: each builds its objects and attaches their scripts.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		/// <summary>The objects of the loaded scene.</summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		const float frameTime = 1f / 60;

		class Routine { public MonoBehaviour owner; public IEnumerator steps; public double at; public long frame; }
		static readonly List<Routine> routines = new List<Routine> ();
		static List<Action> later = new List<Action> ();
		static double fixedTime;
		static long frames;
		static GameObject pressed;
		static string lastLine;
		static int repeats;

		/// <summary>
		/// One frame: Awake and Start for new scripts, FixedUpdate in 0.02 s steps while time runs,
		/// OnMouseDown/Up, Update, coroutines, OnGUI, then a scene switch that LoadLevel asked for.
		/// </summary>
		public static void Frame ()
		{
			frames++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			List<Action> due = later;
			later = new List<Action> ();
			foreach (Action a in due)
				a ();
			StartScripts ();
			while (fixedTime + 0.02 <= Time.now) {
				fixedTime += 0.02;
				Time.deltaTime = 0.02f;
				Send ("FixedUpdate");
			}
			Time.deltaTime = frameTime * Time.timeScale;
			if (Input.GetMouseButtonDown (0)) {
				pressed = HitTest (Input.mousePosition);
				SendTo (pressed, "OnMouseDown");
			}
			if (Input.GetMouseButtonUp (0)) {
				SendTo (pressed, "OnMouseUp");
				pressed = null;
			}
			Send ("Update");
			foreach (Routine r in routines.ToArray ())
				if (r.frame < frames && r.at <= Time.now && routines.Remove (r) && scripts.Contains (r.owner))
					Resume (r.owner, r.steps);
			GUI.drawn.Clear ();
			Send ("OnGUI");
			if (Application.pending != null) {
				string next = Application.pending;
				Application.pending = null;
				Switch (next);
			}
		}

		/// <summary>Destroys every object of the loaded scene (OnDestroy first) and builds the named one.</summary>
		public static void Switch (string scene)
		{
			Action build;
			if (scene == null || !scenes.TryGetValue (scene, out build)) {
				Log ("Level '" + scene + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (MonoBehaviour s in scripts.ToArray ())
				if (s.awoken)
					Invoke (s, "OnDestroy");
			objects.Clear ();
			scripts.Clear ();
			routines.Clear ();
			pressed = null;
			GUI.drawn.Clear ();
			Application.loadedLevelName = scene;
			build ();
		}

		/// <summary>Runs an action at the start of the next frame.</summary>
		public static void NextFrame (Action action) { later.Add (action); }

		/// <summary>What Unity does on quit: the PlayerPrefs are saved.</summary>
		public static void Quit ()
		{
			Flush ();
			PlayerPrefs.Save ();
		}

		/// <summary>Writes a line to standard output; a run of the same line is counted, not repeated.</summary>
		public static void Log (string line)
		{
			if (line == lastLine) {
				repeats++;
				return;
			}
			Flush ();
			Console.WriteLine (line);
			lastLine = line;
		}

		/// <summary>Ends a run of repeated lines, printing how many more there were.</summary>
		public static void Flush ()
		{
			if (repeats > 0)
				Console.WriteLine ("  (repeated " + repeats + " more times)");
			repeats = 0;
			lastLine = null;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator steps)
		{
			if (!steps.MoveNext ())
				return;
			WaitForSeconds wait = steps.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, steps = steps, frame = frames, at = Time.now + (wait == null ? 0 : wait.seconds) });
		}

		internal static void Destroyed (Component c)
		{
			MonoBehaviour s = c as MonoBehaviour;
			if (s != null && scripts.Remove (s) && s.awoken)
				Invoke (s, "OnDestroy");
		}

		static void StartScripts ()
		{
			bool ran = true;
			while (ran) {
				ran = false;
				foreach (MonoBehaviour s in scripts.ToArray ())
					if (!s.awoken && s.gameObject.activeInHierarchy) {
						s.awoken = ran = true;
						Invoke (s, "Awake");
					}
				foreach (MonoBehaviour s in scripts.ToArray ())
					if (s.awoken && !s.started && s.enabled && s.gameObject.activeInHierarchy && scripts.Contains (s)) {
						s.started = ran = true;
						Invoke (s, "Start");
					}
			}
		}

		static void Send (string message)
		{
			foreach (MonoBehaviour s in scripts.ToArray ())
				if (s.started && s.enabled && s.gameObject.activeInHierarchy && scripts.Contains (s)) {
					GUI.matrix = Matrix4x4.identity;
					Invoke (s, message);
				}
		}

		static void SendTo (GameObject target, string message)
		{
			if (target != null)
				foreach (MonoBehaviour s in scripts.ToArray ())
					if (s.gameObject == target)
						Invoke (s, message);
		}

		/// <summary>The enabled GUITexture nearest the front (highest z) under the point.</summary>
		static GameObject HitTest (Vector2 point)
		{
			GameObject hit = null;
			foreach (GameObject o in objects) {
				GUITexture t = o.guiTexture;
				if (t != null && t.enabled && o.activeInHierarchy && t.GetScreenRect ().Contains (point)
				    && (hit == null || o.transform.position.z > hit.transform.position.z))
					hit = o;
			}
			return hit;
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>Calls the script's own message method, if it has one; an exception is logged, as Unity's console does.</summary>
		static void Invoke (MonoBehaviour s, string message)
		{
			Type type = s.GetType ();
			string key = type.FullName + "." + message;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m))
				methods[key] = m = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			try {
				m.Invoke (s, null);
			} catch (TargetInvocationException e) {
				Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + key + ")");
			}
		}
	}
}
