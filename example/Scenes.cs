// The engine's part: each scene of the game built in code, as its scene file would hold it: the
// objects its scripts find by name or take in public fields, with the scripts attached.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>Registers every scene with the engine stand-in; loading one prints its name.</summary>
	public static void Register ()
	{
		Add ("Menu", () => new GameObject ("Menu").AddComponent<MenuScript_Ram> ());
		Add ("testFile", () => new GameObject ("testFile").AddComponent<testFile> ());
		Add ("LevelSelection", () => {
			MenuScreen<LevelSelectionScript_Ram> ("Background home_btn");
			for (int i = 1; i <= 10; i++) {
				if (i > 1)
					Texture ("mc_level_lock" + i);
				Texture ("mc_level_unlock" + i);
			}
		});
		Add ("truckUpgrade", () => {
			MenuScreen<truckupgradeScript_Ram> ("playbtn buybtn helpbtn Background upgrade_title arrowright arrowleft availabletxt help closehelp");
			foreach (string name in "Lock truck1 truck2 truck3 truck4".Split (' '))
				new GameObject (name);
			Text ("PlayerMoney", 0.05f, 0.95f);
			Text ("truckCost", 0.4f, 0.3f);
		});
		Add ("LevelComplete", () => {
			MenuScreen<LevelCompleteScript_Ram> ("Background thistripearnings_text totalearnings_text bgframe home_btn replay_btn moregames_btn gamewin next_btn");
			Text ("tripmoney", 0, 0);
			Text ("totalmoney", 0, 0);
		});
		Add ("LevelFail", () => MenuScreen<LevelFailScript_Ram> ("Background bgframe home_btn replay_btn moregames_btn"));
		Add ("Settings", () => MenuScreen<settingsScript_Ram> ("Background bgframe settings_title backbtn rate_btn resettext_title reseticoinbtn sounonoff soundoff_icon soundon"));
		for (int i = 1; i <= 10; i++)
			Add ("level" + i, Level);
	}

	static void Add (string name, Action build)
	{
		Host.scenes[name] = () => {
			Debug.Log ("Loaded scene " + name);
			build ();
		};
	}

	/// <summary>A menu screen: its script on the main camera, and its GUITextures.</summary>
	static void MenuScreen<T> (string textures) where T : MonoBehaviour, new()
	{
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<T> ();
		foreach (string name in textures.Split (' '))
			Texture (name);
	}

	/// <summary>A GUITexture object at scale (0, 0, 1), as Unity makes them.</summary>
	static GameObject Texture (string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject (name);
		o.AddComponent<GUITexture> ();
		o.transform.position = new Vector3 (x, y, z);
		o.transform.localScale = new Vector3 (0, 0, 1);
		return o;
	}

	static void Text (string name, float x, float y)
	{
		GameObject o = new GameObject (name);
		o.AddComponent<GUIText> ();
		o.transform.position = new Vector3 (x, y, 0);
	}

	/// <summary>
	/// A level: the truck, the main camera chasing it with the steering wheel, the touch controls,
	/// the gear textures, the pause symbol, the timer background and the pause menu, whose parts
	/// are children of the object carrying pausescreen.
	/// </summary>
	static void Level ()
	{
		GameObject truck = new GameObject ("truck");
		truck.AddComponent<JControlledCar> ();
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0, 40, 100);
		camera.AddComponent<steerworking> ().wheelTexture = new Texture2D (1, 1);
		smooth chase = camera.AddComponent<smooth> ();
		chase.player = truck.transform;
		chase.relCameraPos = new Vector3 (5, 16, 45);
		new GameObject ("controls").AddComponent<multitouch> ();
		GameObject gear = Texture ("gear", 0.85f, 0.35f, 1);
		gear.AddComponent<swipe> ().gear = gear.guiTexture;
		GameObject gearset = Texture ("gearset", 0.7f, 0.05f, 1);
		GameObject knob = Texture ("gearknob", 0.7f, 0.05f, 2);
		swipe1 lever = knob.AddComponent<swipe1> ();
		lever.gear = knob.guiTexture;
		lever.gearset = gearset.guiTexture;
		Texture ("pause");
		Texture ("timerbg");
		GameObject menu = new GameObject ("pausemenu");
		menu.AddComponent<pausescreen> ();
		foreach (string name in "bgfaded pausescreen retry home mute mgames continue".Split (' '))
			Texture (name).transform.parent = menu.transform;
	}
}
