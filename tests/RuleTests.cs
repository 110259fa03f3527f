/*
 * Each test covers the branches beside a main job: taps that must do nothing, clamps and limits,
 * keys that leave a scene, and paths that restore time and sound. Like the job tests, each starts
 * from Play.Fresh, drives the scene through Play.Do, and checks static game fields, on-screen
 * textures and printed output.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void LevelSelection_LockedLevelIgnoresATap_HomeAndEscapeLeaveForTheMenu ()
	{
		Play.Fresh ("LevelSelection", unlocks: 3);
		// With three unlocks, level 4 is locked, so the tap must leave both the scene and the
		// level unchanged.
		Play.Do ("wait 2", "tap mc_level_unlock4");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Assert.Equal (1, JControlledCar.currentlevel);
		Play.Do ("tap home_btn");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// A second fresh start checks Escape on its own, from the default single unlock.
		Play.Fresh ("LevelSelection");
		Play.Do ("wait 0.1", "key Escape");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Contains ("Ad YOUR_AD_UNIT_ID: hide", Play.Output);
	}

	[Fact]
	public void Garage_TruckTheBalanceDoesNotCoverHasNoBuyButtonAndATapThereTakesNothing ()
	{
		// A balance of 5000 is below truck2's 10000 price.
		Play.Fresh ("truckUpgrade", money: 5000);
		Play.Do ("wait 1.5", "tap arrowright");
		Assert.Equal ("Cost: $10000", Play.Text ("truckCost"));
		Assert.False (Play.OnScreen ("buybtn"));
		Assert.False (Play.OnScreen ("playbtn"));
		// One tap at raw screen coordinates and one by name on the hidden button; the harness
		// reports the named one as off the screen, and neither may change the balance or
		// ownership.
		Play.Do ("tap 1100 79", "tap buybtn");
		Assert.Matches (@"buybtn at \(.*\) is off the screen", Play.Output);
		Assert.Equal (5000, MenuScript_Ram.money);
		Assert.False (MenuScript_Ram.truck2purchased);
		// Browsing to a truck that is not owned keeps truck1 selected.
		Assert.Equal ("truck1", selectedBikeData.selectedbike);
	}

	[Fact]
	public void Garage_ArrowsStopAtTheLastTruck_OwnedTruckIsPicked_HelpOpensAndCloses ()
	{
		Play.Fresh ("truckUpgrade");
		// Play.Fresh clears all purchase flags, so this one is set afterwards, before any frame
		// runs.
		MenuScript_Ram.truck4purchased = true;
		// Three taps reach truck4, the last one; a fourth right tap must not move past it.
		Play.Do ("wait 1.5", "tap arrowright", "tap arrowright", "tap arrowright");
		Assert.Equal ("OWNED", Play.Text ("truckCost"));
		Assert.Equal ("truck4", selectedBikeData.selectedbike);
		Assert.False (Play.Object ("arrowright").guiTexture.enabled);
		Play.Do ("tap arrowright", "tap helpbtn");
		Assert.Equal ("OWNED", Play.Text ("truckCost"));
		Assert.True (Play.Object ("help").activeSelf);
		// Opening help drops the main camera's depth to -2, and closing it restores 0.
		Assert.Equal (-2, Camera.main.depth);
		Play.Do ("tap closehelp");
		Assert.False (Play.Object ("help").activeSelf);
		Assert.Equal (0, Camera.main.depth);
		Play.Do ("key Escape");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelComplete_FinalLevelPaysTheTopPayoutAndNextOnlyHidesTheWinOverlay ()
	{
		// Level 10 with no money pays 15500, and the level stays at 10 because no later level
		// exists.
		Play.Fresh ("LevelComplete", level: 10, unlocks: 10);
		Play.Do ("wait 2");
		Assert.Equal (15500, MenuScript_Ram.money);
		Assert.Equal (10, JControlledCar.currentlevel);
		Assert.True (Play.OnScreen ("gamewin"));
		Play.Do ("tap next_btn");
		// On the final level, Next stays in this scene and only hides the win overlay and its own
		// button.
		Assert.Equal ("LevelComplete", Application.loadedLevelName);
		Assert.False (Play.OnScreen ("gamewin"));
		Assert.False (Play.OnScreen ("next_btn"));
		Play.Do ("tap moregames_btn");
		Assert.Contains ("OpenURL: market://search?q=pub:Sample Games Studio", Play.Output);
		Play.Do ("tap home_btn");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Replay_LoadsTheLevelStartedFromTheGarage_FromCompleteAndFail ()
	{
		Play.Fresh ("truckUpgrade", level: 2, unlocks: 2);
		// Replay should return to the level started from the garage even though completing it
		// moves the current level on.
		Play.Do ("wait 1.5", "tap playbtn", "load LevelComplete", "wait 2", "tap replay_btn");
		Assert.Equal ("level2", Application.loadedLevelName);
		Play.Do ("load LevelFail", "wait 2", "tap replay_btn");
		Assert.Equal ("level2", Application.loadedLevelName);
	}

	[Fact]
	public void LevelFail_MoreGamesOpensTheStore_EscapeLeavesForTheMenu ()
	{
		Play.Fresh ("LevelFail");
		Play.Do ("wait 2", "tap moregames_btn");
		Assert.Contains ("OpenURL: market://search?q=pub:Sample Games Studio", Play.Output);
		Assert.Equal ("LevelFail", Application.loadedLevelName);
		Play.Do ("key Escape");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseMenu_MutedSoundStaysMuted_RetryAndHomeRestoreTime ()
	{
		Play.Fresh ("level1");
		// Muting before the pause checks that Continue does not turn the volume back up.
		mute.mute1 = true;
		AudioListener.volume = 0;
		Play.Do ("wait 0.5", "tap pause", "tap continue");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (1, Time.timeScale);
		// The pause menu opens a different store search from the end screens, and Retry reloads
		// level1 with time running again.
		Play.Do ("tap pause", "tap mgames", "tap retry");
		Assert.Contains ("OpenURL: market://search?q=pub:Example Studio", Play.Output);
		Assert.Equal ("level1", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Play.Do ("wait 0.5");
		// After the reload the pause overlay must be hidden.
		Assert.False (Play.OnScreen ("continue"));
		Play.Do ("tap pause", "tap home");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void SteeringWheel_ClampsAt400_ReturnsAt220DegreesASecond_IsNotDrawnWithoutTheControls ()
	{
		Play.Fresh ("level1");
		// The points lie on a circle of radius 120 around (217, 166), so the drag makes eight
		// quarter turns, 720 degrees in all, which the wheel clamps at -400.
		Play.Do ("wait 0.5", "drag 217 286 337 166 217 46 97 166 217 286 337 166 217 46 97 166");
		Assert.Equal (-400, steerworking.wheelAngle);
		Play.Do ("wait 1");
		// At 220 degrees a second, -400 returns to -180 after one second.
		Assert.Equal (-180, steerworking.wheelAngle, 0);
		Play.Do ("wait 1");
		// The second second reaches 0 and stops there rather than going on to +40.
		Assert.Equal (0, steerworking.wheelAngle);
		Play.Object ("controls").SetActive (false);
		Play.Do ("wait 0.1");
		// With the controls object inactive, no texture drawing may appear.
		Assert.DoesNotContain (GUI.drawn, d => d.texture != null);
	}

	[Fact]
	public void ChaseCamera_TurnsSlowlyAtFirst_TimerPastAMinute ()
	{
		Play.Fresh ("level1");
		Play.Do ("wait 1");
		Vector3 target = Play.Object ("truck").transform.position + new Vector3 (5, 16, 45);
		// After 1 s the camera is still more than 10 from its resting offset, since it turns
		// slowly at first.
		Assert.True ((Camera.main.transform.position - target).magnitude > 10);
		Play.Do ("wait 64.5");
		// 1 + 64.5 = 65.5 s shows as 01:05.
		Assert.Contains (GUI.drawn, d => d.text == "01:05");
	}
}
