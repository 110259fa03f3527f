using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts a scene of the example the way a player's session does, from a fresh game state, and
/// runs the example's commands on it; what the game prints is kept in Output.
/// </summary>
static class Play
{
	static StringWriter output;

	public static string Output { get { Host.Flush (); return output.ToString (); } }

	public static void Fresh (string scene, int money = 0, int unlocks = 1, int level = 1)
	{
		Scenes.Register ();
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");
		Time.timeScale = 1;
		AudioListener.volume = 1;
		mute.mute1 = false;
		MenuScript_Ram.money = money;
		MenuScript_Ram.mc_unlocks = unlocks;
		MenuScript_Ram.truck2purchased = MenuScript_Ram.truck3purchased = MenuScript_Ram.truck4purchased = false;
		JControlledCar.currentlevel = level;
		LevelFailScript_Ram.resetLevel = null;
		selectedBikeData.selectedbike = null;
		output = new StringWriter ();
		Console.SetOut (output);
		Host.Switch (scene);
	}

	public static void Do (params string[] commands)
	{
		foreach (string c in commands)
			Commands.Run (c);
	}

	public static GameObject Object (string name) { return Host.objects.Find (o => o.name == name); }

	public static string Text (string name) { return Object (name).guiText.text; }

	public static string SavedPrefs { get { return File.Exists (PlayerPrefs.path) ? File.ReadAllText (PlayerPrefs.path) : ""; } }

	/// <summary>Whether the GUITexture is enabled and has some part on screen.</summary>
	public static bool OnScreen (string name)
	{
		GUITexture t = Object (name).guiTexture;
		Rect r = t.GetScreenRect ();
		return t.enabled && r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0;
	}
}
