// Stand-in for the iTween tween library (no registry serves it): Hash, MoveTo and ScaleTo only.
// Each tween is a component on its target that waits "delay", then runs for "time" seconds on the
// engine's frames (Time.deltaTime, so a timeScale of 0 freezes it) and removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool scale;
	float? toX, toY, toZ;
	float delay, time = 1, elapsed;
	bool easeOutBack, running;
	Vector3 from, to;

	/// <summary>Pairs each name with the value after it.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Tweens transform.position toward the "x", "y" and "z" given.</summary>
	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, false); }

	/// <summary>Tweens transform.localScale toward the "x", "y" and "z" given.</summary>
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, true); }

	static void Launch (GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.scale = scale;
		tween.toX = Number (args, "x");
		tween.toY = Number (args, "y");
		tween.toZ = Number (args, "z");
		tween.delay = Number (args, "delay") ?? 0;
		tween.time = Number (args, "time") ?? 1;
		tween.easeOutBack = "easeOutBack".Equals (args["easeType"]);
	}

	static float? Number (Hashtable args, string name)
	{
		return args.ContainsKey (name) ? Convert.ToSingle (args[name]) : (float?)null;
	}

	void Update ()
	{
		if (!running) {
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			running = true;
			from = scale ? transform.localScale : transform.position;
			to = new Vector3 (toX ?? from.x, toY ?? from.y, toZ ?? from.z);
		}
		elapsed += Time.deltaTime;
		float t = time > 0 ? elapsed / time : 1;
		Vector3 now = t >= 1 ? to : from + (to - from) * Ease (t);
		if (scale)
			transform.localScale = now;
		else
			transform.position = now;
		if (t >= 1)
			Destroy (this);
	}

	/// <summary>Linear, or easeOutBack: past the target by about a tenth, then back onto it.</summary>
	float Ease (float t)
	{
		if (!easeOutBack)
			return t;
		const float s = 1.70158f;
		t -= 1;
		return t * t * ((s + 1) * t + s) + 1;
	}
}
