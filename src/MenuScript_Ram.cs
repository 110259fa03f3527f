using UnityEngine;

/// <summary>
/// Script of the menu scene. Its statics hold the player's progress; the saved values are read
/// back from PlayerPrefs when the class is first used.
/// </summary>
public class MenuScript_Ram : MonoBehaviour
{
	public static int money = PlayerPrefs.GetInt ("playermoney");
	public static int tripmoney;
	// Level 1 is always open, as a reset leaves it.
	public static int mc_unlocks = PlayerPrefs.GetInt ("mc_unlocks", 1);
	public static bool truck2purchased = PlayerPrefs.GetInt ("truck2purchased") == 1;
	public static bool truck3purchased = PlayerPrefs.GetInt ("truck3purchased") == 1;
	public static bool truck4purchased = PlayerPrefs.GetInt ("truck4purchased") == 1;
}
