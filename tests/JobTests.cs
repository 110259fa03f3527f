/*
 * Each test starts one scene through Play.Fresh with a chosen balance, unlock count and level,
 * drives it with the example's text commands (wait, tap, drag, load, key) through Play.Do, and
 * then checks the static game fields, on-screen text and textures, the saved prefs file and the
 * printed ad and store lines. The fields are static and Play.Fresh resets them, so the assembly
 * runs tests one at a time. The last test starts the built example.dll as separate processes
 * sharing one working folder, feeding commands on standard input, to check that saved progress
 * survives a restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job, run from its scene as a player uses it.</summary>
public class JobTests
{
	[Fact]
	public void LevelSelection_OpenLevelIsPickedAndTheBannerGoesWithTheScreen ()
	{
		Play.Fresh ("LevelSelection", unlocks: 3);
		// With three levels unlocked, level 3 is the highest open one, so the tap must pick it and
		// move on to the garage.
		Play.Do ("wait 2", "tap mc_level_unlock3");
		Assert.Equal ("truckUpgrade", Application.loadedLevelName);
		Assert.Equal (3, JControlledCar.currentlevel);
		Assert.Equal (3, selectedBikeData.levelToLoad);
		// These four only check that each banner event was printed, not the order they came in.
		Assert.Contains ("Ad YOUR_AD_UNIT_ID: loaded", Play.Output);
		Assert.Contains ("Ad YOUR_AD_UNIT_ID: show", Play.Output);
		Assert.Contains ("Ad YOUR_AD_UNIT_ID: hide", Play.Output);
		Assert.Contains ("Ad YOUR_AD_UNIT_ID: destroy", Play.Output);
	}

	[Fact]
	public void Garage_BuyingATruckTakesThePriceAndSavesIt ()
	{
		Play.Fresh ("truckUpgrade", money: 12000);
		// One right arrow moves from the starting truck to truck2, the one priced at 10000.
		Play.Do ("wait 1.5", "tap arrowright");
		Assert.Equal ("Cost: $10000", Play.Text ("truckCost"));
		Assert.True (Play.OnScreen ("buybtn"));
		Play.Do ("tap buybtn");
		// 12000 minus the 10000 price leaves 2000.
		Assert.Equal (2000, MenuScript_Ram.money);
		Assert.True (MenuScript_Ram.truck2purchased);
		Assert.Equal ("Money: $ 2000", Play.Text ("PlayerMoney"));
		// SavedPrefs is the raw text of the prefs file, so these look for key=value lines written
		// by the purchase.
		Assert.Contains ("playermoney=2000", Play.SavedPrefs);
		Assert.Contains ("truck2purchased=1", Play.SavedPrefs);
		Play.Do ("tap playbtn");
		Assert.Equal ("level1", Application.loadedLevelName);
		Assert.Equal ("truck2", selectedBikeData.selectedbike);
	}

	[Fact]
	public void LevelComplete_PaysTheLevelAndOpensTheNext ()
	{
		// Level 3 pays 7500, so 1000 becomes 8500, and the next level and the unlock count both go
		// from 3 to 4.
		Play.Fresh ("LevelComplete", money: 1000, level: 3, unlocks: 3);
		Play.Do ("wait 2");
		Assert.Equal (8500, MenuScript_Ram.money);
		Assert.Equal ("$ 7500", Play.Text ("tripmoney"));
		Assert.Equal (4, JControlledCar.currentlevel);
		Assert.Equal (4, MenuScript_Ram.mc_unlocks);
		Assert.Contains ("mc_unlocks=4", Play.SavedPrefs);
		Assert.Contains ("playermoney=8500", Play.SavedPrefs);
		Play.Do ("tap next_btn");
		Assert.Equal ("truckUpgrade", Application.loadedLevelName);
		Assert.Contains ("Ad YOUR_BANNER_AD_UNIT_ID: destroy", Play.Output);
	}

	[Fact]
	public void LevelFail_ShowsTheInterstitialOnceAndReplaysTheLevel ()
	{
		Play.Fresh ("LevelFail");
		LevelFailScript_Ram.resetLevel = "level2";
		Play.Do ("wait 2");
		string ads = Play.Output;
		// Splitting on a phrase gives one more piece than it has occurrences, so the count of 1
		// means the interstitial was shown exactly once.
		Assert.Equal (1, ads.Split ("INTERSTITIAL_AD_UNIT_ID: show").Length - 1);
		// Loading must come before showing, and closing before destroying.
		Assert.True (ads.IndexOf ("INTERSTITIAL_AD_UNIT_ID: loaded") < ads.IndexOf ("INTERSTITIAL_AD_UNIT_ID: show"));
		Assert.True (ads.IndexOf ("INTERSTITIAL_AD_UNIT_ID: closed") < ads.IndexOf ("INTERSTITIAL_AD_UNIT_ID: destroy"));
		Play.Do ("tap replay_btn");
		Assert.Equal ("level2", Application.loadedLevelName);
	}

	[Fact]
	public void Settings_SoundIconMutesThenUnmutes_ResetClearsProgress ()
	{
		Play.Fresh ("Settings", money: 9000, unlocks: 5, level: 5);
		Play.Do ("wait 3");
		// The off icon's rectangle is kept so that, after the reload, the on icon can be checked
		// to sit in the same place.
		Rect icon = Play.Object ("soundoff_icon").guiTexture.GetScreenRect ();
		Play.Do ("tap soundoff_icon");
		Assert.True (mute.mute1);
		Assert.Equal (0, AudioListener.volume);
		Play.Do ("load Settings", "wait 3");
		Assert.Equal (icon, Play.Object ("soundon").guiTexture.GetScreenRect ());
		Play.Do ("tap soundon");
		Assert.False (mute.mute1);
		Assert.Equal (1, AudioListener.volume);
		Play.Do ("tap reseticoinbtn");
		Assert.Equal (0, MenuScript_Ram.money);
		Assert.Equal (1, MenuScript_Ram.mc_unlocks);
		Assert.Equal (1, JControlledCar.currentlevel);
		// The default of -1 makes a missing key fail here instead of reading as 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("playermoney", -1));
		Assert.Equal (1, PlayerPrefs.GetInt ("mc_unlocks"));
		Play.Do ("tap backbtn");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// Reopening the garage checks that the cleared balance is what the next scene shows.
		Play.Do ("load truckUpgrade", "wait 0.1");
		Assert.Equal ("Money: $ 0", Play.Text ("PlayerMoney"));
	}

	[Fact]
	public void PauseMenu_FreezesTheLevelAndContinueResumesIt ()
	{
		Play.Fresh ("level1");
		Play.Do ("wait 1", "tap pause");
		steerworking wheel = Camera.main.GetComponent<steerworking> ();
		// Pausing stops time, silences audio and disables the wheel script; continuing must undo
		// all three.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.False (wheel.enabled);
		Assert.True (Play.OnScreen ("continue"));
		Play.Do ("tap continue");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.True (wheel.enabled);
		Assert.False (Play.OnScreen ("continue"));
		Assert.True (Play.OnScreen ("pause"));
	}

	[Fact]
	public void SteeringWheel_TurnsWithTheFingerAndIsDrawnTurned ()
	{
		Play.Fresh ("level1");
		// The drag covers a quarter turn, which reads as -90 on the wheel while the drawn texture
		// turns by +90, the opposite sign.
		Play.Do ("wait 0.5", "drag 217 300 400 166");
		Assert.Equal (-90, steerworking.wheelAngle, 0);
		// The first drawing that has a texture is taken to be the wheel.
		GUI.Drawing drawn = GUI.drawn.Find (d => d.texture != null);
		Assert.Equal (90, drawn.rotation, 0);
		Play.Do ("wait 0.5");
		// Returning at 220 degrees a second, the 90 degrees take about 0.41 s, so the 0.5 s wait
		// brings the wheel back to 0.
		Assert.Equal (0, steerworking.wheelAngle);
	}

	[Fact]
	public void ChaseCamera_SettlesBehindTheTruck_TimerShowsTheTime ()
	{
		Play.Fresh ("level1");
		Play.Do ("wait 10.5");
		Transform camera = Camera.main.transform;
		Vector3 truck = Play.Object ("truck").transform.position;
		// After 10.5 s the camera must be within 0.1 of the resting offset (5, 16, 45) from the
		// truck.
		Assert.True ((camera.position - (truck + new Vector3 (5, 16, 45))).magnitude < 0.1f);
		Quaternion look = Quaternion.LookRotation (truck - camera.position, Vector3.up);
		Quaternion turned = camera.rotation;
		// For unit quaternions the absolute dot product is the cosine of half the angle between
		// them, and the absolute value accepts q and -q as the same rotation; 0.9999 allows about
		// 1.6 degrees.
		Assert.True (Math.Abs (look.x * turned.x + look.y * turned.y + look.z * turned.z + look.w * turned.w) > 0.9999f);
		// 10.5 s shows as 00:10, so the timer drops the fraction of a second.
		Assert.Contains (GUI.drawn, d => d.text == "00:10");
	}

	[Fact]
	public void Gears_AreSizedFromTheScreenAndTakeThePressPoint ()
	{
		// These start at the opposite values, so the asserts below can only pass if the scene
		// itself sets them; Play.Fresh does not reset them.
		swipe1.park = true;
		swipe1.swipegear = false;
		Play.Fresh ("level1");
		Play.Do ("wait 0.1");
		Assert.Equal (128, Play.Object ("gear").guiTexture.pixelInset.width);
		// 1280 / 7 is integer division, giving exactly 182.
		Assert.Equal (1280 / 7, Play.Object ("gearset").guiTexture.pixelInset.width);
		Assert.False (swipe1.park);
		Assert.True (swipe1.swipegear);
		Assert.Contains ("parkFalse", Play.Output);
		Play.Do ("tap gear");
		swipe gear = Play.Object ("gear").GetComponent<swipe> ();
		Rect rect = gear.gear.GetScreenRect ();
		// pos1 is a private instance field, so it is read by reflection and unboxed to Vector2.
		Vector2 pressed = (Vector2)typeof (swipe).GetField ("pos1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (gear);
		// A tap by name is expected to record the centre of the gear's rectangle as the press
		// point.
		Assert.Equal (rect.center.x, pressed.x);
		Assert.Equal (rect.center.y, pressed.y);
	}

	[Fact]
	public void TestFile_PrintsEveryFrame ()
	{
		Play.Fresh ("testFile");
		Play.Do ("wait 1");
		Assert.Contains ("this is dana test\n  (repeated 59 more times)", Play.Output.Replace ("\r", ""));
	}

	[Fact]
	public void SavedProgress_IsThereWhenTheGameStartsAgain ()
	{
		// Both runs use this one folder as their working directory, so the second run sees the
		// prefs saved by the first.
		string folder = Directory.CreateTempSubdirectory ().FullName;
		// Three level completions followed by buying truck2 for 10000 are expected to leave a
		// balance of 3500.
		Run (folder, "LevelComplete", "wait 1", "load LevelComplete", "wait 1", "load LevelComplete", "wait 1",
			"load truckUpgrade", "wait 1.5", "tap arrowright", "tap buybtn", "quit");
		string second = Run (folder, "Menu", "load truckUpgrade", "wait 1.5", "tap arrowright", "show", "quit");
		// The folder is deleted before the asserts so that a failure still cleans it up.
		Directory.Delete (folder, true);
		Assert.Contains ("text PlayerMoney \"Money: $ 3500\"", second);
		Assert.Contains ("text truckCost \"OWNED\"", second);
	}

	static string Run (string folder, string scene, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo ("dotnet") { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add (Path.Combine (AppContext.BaseDirectory, "example.dll"));
		start.ArgumentList.Add (scene);
		using (Process p = Process.Start (start)) {
			p.StandardInput.Write (string.Join ("\n", commands) + "\n");
			// Closing standard input ends the command stream, and the output is read to the end
			// before WaitForExit so a full pipe cannot block the child process.
			p.StandardInput.Close ();
			string output = p.StandardOutput.ReadToEnd ();
			p.WaitForExit ();
			return output;
		}
	}
}
