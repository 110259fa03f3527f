// The engine's part: a player's commands, each run on the engine stand-in's frames (60 a second).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Commands
{
	/// <summary>
	/// Last tap position: every later frame, those of key, wait and drag included, reports it as
	/// Input.mousePosition.
	/// </summary>
	static Vector3 mouse;

	/// <summary>Runs one command line; false for quit.</summary>
	public static bool Run (string line)
	{
		// Runs of spaces give no empty words; a blank line returns true at once, running no frame
		// and no Flush.
		string[] w = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		switch (w[0]) {
		case "tap":
			// Only the two-word form looks a name up, among every object of the loaded scene,
			// active or not.
			GameObject target = w.Length == 2 ? Host.objects.Find (o => o.name == w[1] && o.guiTexture != null) : null;
			if (w.Length == 2 && target == null)
				Debug.Log ("no GUITexture named " + w[1]);
			else {
				// A texture at (0.5, 0.5) with zero scale and inset gives (640, 360) on the
				// 1280x720 screen.
				Vector2 at = target != null ? target.guiTexture.GetScreenRect ().center : new Vector2 (Number (w[1]), Number (w[2]));
				if (at.x < 0 || at.x > Screen.width || at.y < 0 || at.y > Screen.height)
					Debug.Log ((target != null ? w[1] + " at " : "") + at + " is off the screen");
				else {
					mouse = new Vector3 (at.x, at.y, 0);
					// Button down on one frame, up on the next: OnMouseDown goes to the texture
					// hit first, OnMouseUp to that same object.
					Frame (true, false, KeyCode.None);
					Frame (false, true, KeyCode.None);
				}
			}
			break;
		case "drag":
			Drag (w);
			break;
		case "key":
			Frame (false, false, (KeyCode)Enum.Parse (typeof (KeyCode), w[1]));
			break;
		case "wait":
			// Seconds become 60 frames each, rounded: 1.5 gives 90 frames, 0.01 gives one, and
			// zero or less gives none.
			for (int n = (int)Math.Round (Number (w[1]) * 60); n > 0; n--)
				Frame (false, false, KeyCode.None);
			break;
		case "load":
			Host.Switch (w[1]);
			break;
		case "show":
			Show ();
			break;
		case "quit":
			return false;
		default:
			Debug.Log ("commands: tap NAME | tap X Y | drag X1 Y1 X2 Y2 ... | key Escape | wait SECONDS | load SCENE | show | quit");
			break;
		}
		// Ends any run of repeated log lines, so its count prints before the next command's
		// output.
		Host.Flush ();
		return true;
	}

	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	static void Frame (bool down, bool up, KeyCode key, params Touch[] touches)
	{
		Input.Set (mouse, down, up, key, touches);
		Host.Frame ();
	}

	/// <summary>One finger down at the first point, moved through the others (10 frames a leg), then lifted.</summary>
	static void Drag (string[] w)
	{
		List<Vector2> points = new List<Vector2> ();
		// Words after the command are read in X Y pairs; a last unpaired word is skipped.
		for (int i = 1; i + 1 < w.Length; i += 2)
			points.Add (new Vector2 (Number (w[i]), Number (w[i + 1])));
		Frame (false, false, KeyCode.None, new Touch { position = points[0], phase = TouchPhase.Began });
		for (int i = 1; i < points.Count; i++)
			for (int step = 1; step <= 10; step++) {
				// Ten equal steps a leg, the tenth on the next point: (0, 0) to (100, 0) moves
				// through x = 10, 20 ... 100.
				Vector2 p = points[i - 1] + new Vector2 ((points[i].x - points[i - 1].x) * step / 10, (points[i].y - points[i - 1].y) * step / 10);
				Frame (false, false, KeyCode.None, new Touch { position = p, phase = TouchPhase.Moved });
			}
		// A drag of n points thus takes 10(n-1) + 2 frames; one point gives just Began and Ended.
		Frame (false, false, KeyCode.None, new Touch { position = points[points.Count - 1], phase = TouchPhase.Ended });
	}

	/// <summary>What the screen holds, what OnGUI drew in the last frame, and the engine's state.</summary>
	static void Show ()
	{
		Debug.Log ("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		foreach (GameObject o in Host.objects) {
			if (!o.activeInHierarchy)
				continue;
			GUITexture t = o.guiTexture;
			GUIText text = o.guiText;
			if (t != null) {
				Rect r = t.GetScreenRect ();
				if (t.enabled && r.width > 0 && r.height > 0 && r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0)
					Debug.Log ("texture " + o.name + " " + r);
			} else if (text != null)
				Debug.Log ("text " + o.name + " \"" + text.text + "\" at " + (Vector2)o.transform.position);
			else if (Math.Abs (o.transform.position.x) < 100)
				Debug.Log ("object " + o.name + " at " + o.transform.position);
		}
		// GUI.drawn holds the last OnGUI pass, since Host.Frame clears it right before sending
		// OnGUI.
		foreach (GUI.Drawing d in GUI.drawn)
			Debug.Log ("drawn " + (d.text != null ? "label \"" + d.text + "\"" : "texture " + d.texture.width + "x" + d.texture.height)
				+ " " + d.position + (d.rotation != 0 ? " rotated " + d.rotation.ToString ("0.#") : ""));
		Debug.Log ("PlayerPrefs: " + PlayerPrefs.Describe ());
	}
}
