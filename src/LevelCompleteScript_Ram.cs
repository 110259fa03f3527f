/*
 * Ends a completed level. It shows a bottom banner ad, credits a reward chosen by the level just
 * finished to the saved money total, and, below the last level, advances the level counter and
 * unlock count before drawing the screen. Start saves these values first, then finds the scene's
 * GUITexture and GUIText objects, places them off screen and slides them in with staggered iTween
 * moves. Update treats each button as a press-and-release pair. The showNext flag from Start
 * decides whether Next loads the upgrade scene or only dismisses the final win overlay.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
public class LevelCompleteScript_Ram : MonoBehaviour
{
	private GUITexture background;
	private GUITexture frame;
	private GUITexture home_btn;
	private GUITexture replay_btn;
	private GUITexture moregames_btn;
	private GUITexture thisearnings_txt;
	private GUITexture totalearnings_txt;
	private GUITexture next_btn;
	private GUITexture scoreleader_btn;
	private GUITexture gamewin;
	private GUIText tripmoney;
	private GUIText totalmoney;
	/// <summary>
	/// Set once in Start and true only when a further level exists; Update reads it again to choose
	/// what the Next button does.
	/// </summary>
	bool showNext = false;
	private BannerView bannerView;
	private AdRequest request;

	void Start()
	{
		// The banner lives as long as this component, and OnDestroy releases it when the scene is
		// left.
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
		request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		// Each finished level pays a fixed reward, e.g. level 3 pays 7500. A level outside 1 to 10
		// matches no branch and leaves tripmoney at whatever value it last held.
		if(JControlledCar.currentlevel==1)
		{
			MenuScript_Ram.tripmoney = 2500;
		}
		 if(JControlledCar.currentlevel==2)
		{
			MenuScript_Ram.tripmoney = 3500;
		}
		 if(JControlledCar.currentlevel==3)
		{
			MenuScript_Ram.tripmoney = 7500;
		}
		if(JControlledCar.currentlevel==4)
		{
			MenuScript_Ram.tripmoney = 8500;
		}
		 if(JControlledCar.currentlevel==5)
		{
			MenuScript_Ram.tripmoney = 9500;
		}
		if(JControlledCar.currentlevel==6)
		{
			MenuScript_Ram.tripmoney = 10500;
		}
		if(JControlledCar.currentlevel==7)
		{
			MenuScript_Ram.tripmoney = 11500;
		}
		if(JControlledCar.currentlevel==8)
		{
			MenuScript_Ram.tripmoney = 12500;
		}
		if(JControlledCar.currentlevel==9)
		{
			MenuScript_Ram.tripmoney = 13500;
		}
		if(JControlledCar.currentlevel==10)
		{
			MenuScript_Ram.tripmoney = 15500;
		}
		// The reward is added once per Start. With money at 1000 after level 1, the total becomes
		// 3500 and is written under "playermoney".
		MenuScript_Ram.money += MenuScript_Ram.tripmoney;
		PlayerPrefs.SetInt("playermoney",MenuScript_Ram.money);

		// Level 10 is the last. Below it the counter is advanced here, so the upgrade screen sees
		// the next level; Replay loads LevelFailScript_Ram.resetLevel, the level just finished.
		if(JControlledCar.currentlevel < 10)
		{
			showNext = true;
			JControlledCar.currentlevel++;
			// The unlock count only grows. Finishing level 3 with mc_unlocks at 3 moves the level
			// to 4 and raises both the stored and static unlocks to 4, while an unlock of 6 is
			// left alone.
			if(MenuScript_Ram.mc_unlocks <= JControlledCar.currentlevel)
			{
					PlayerPrefs.SetInt("mc_unlocks",JControlledCar.currentlevel);
					MenuScript_Ram.mc_unlocks = JControlledCar.currentlevel;
			}
			// Flushes both the money and the unlock to storage; the last-level branch makes no
			// Save call here.
			PlayerPrefs.Save();
		}
		else
		{
			showNext = false;
		}

		background = GameObject.Find ("Background").guiTexture;
		// Dividing by 0.85 makes the background larger than the screen, e.g. 850 pixels wide gives
		// 1000.
		background.pixelInset = new Rect (0, 0, 	(Screen.width / 0.85f), (Screen.height / 0.85f) );

		thisearnings_txt = GameObject.Find ("thistripearnings_text").guiTexture;
		thisearnings_txt.pixelInset = new Rect (0, 0, Screen.width * 0.27f,Screen.height * 0.07f);
		// The labels start right of the visible area at x 1.15 and slide to 0.065, with delays of
		// 0.7 and 0.8 seconds so they arrive one after another.
		thisearnings_txt.transform.position = new Vector3 (1.15f, 0.61f, 0.6f);
		iTween.MoveTo (thisearnings_txt.gameObject,iTween.Hash("x",0.065f,"time",1.0f,"delay",0.7f ,"easeType", "easeOutBack"));

		totalearnings_txt = GameObject.Find ("totalearnings_text").guiTexture;
		totalearnings_txt.pixelInset = new Rect (0, 0, Screen.width * 0.27f,Screen.height * 0.07f);
		totalearnings_txt.transform.position = new Vector3 (1.15f, 0.49f, 0.6f);
		iTween.MoveTo (totalearnings_txt.gameObject,iTween.Hash("x",0.065f,"time",1.0f,"delay",0.8f ,"easeType", "easeOutBack"));

		tripmoney = GameObject.Find ("tripmoney").guiText;
		// The amounts start above the screen at y 1.5 and 1.35 and drop into line beside their
		// labels.
		tripmoney.transform.position = new Vector3 (0.34f, 1.5f, 0.6f);
		tripmoney.text = "$ "+MenuScript_Ram.tripmoney;
		iTween.MoveTo (tripmoney.gameObject,iTween.Hash("y",0.645f,"time",1.0f,"delay",0.8f,"easeType","easeOutBack"));

		totalmoney = GameObject.Find ("totalmoney").guiText;
		totalmoney.transform.position = new Vector3 (0.34f, 1.35f, 0.6f);
		totalmoney.text = "$ " + MenuScript_Ram.money;
		iTween.MoveTo (totalmoney.gameObject,iTween.Hash("y",0.525f,"time",1.0f,"delay",0.9f,"easeType","easeOutBack"));

		frame = GameObject.Find ("bgframe").guiTexture;
		// Both sides scale by screen width, so the frame keeps its aspect ratio on any screen
		// height; the negative half-size offsets centre it on its position.
		frame.pixelInset = new Rect (-(Screen.width * 0.6118f / 2),-( Screen.width * 0.4764f / 2), Screen.width * 0.6118f, Screen.width * 0.4764f);
		frame.transform.position = new Vector3 (-1.05f, 0.50f, 0.1f);
		iTween.MoveTo (frame.gameObject,iTween.Hash("x",0.32f,"time",1.0f,"easeType","easeOutBack"));

		home_btn=GameObject.Find("home_btn").guiTexture;
		// Each button inset is a square sized by screen width and offset by half its side so it
		// centres on the transform. At 1000 pixels wide this is 90 pixels, from -45 to 45.
		home_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);
		home_btn.transform.position=new Vector3(-1.8f,0.29f,0.3f);

		replay_btn=GameObject.Find("replay_btn").guiTexture;
		replay_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);
		replay_btn.transform.position=new Vector3(-1.8f,0.29f,0.3f);

		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);
		moregames_btn.transform.position=new Vector3(-1.8f,0.29f,0.3f);

		gamewin = GameObject.Find("gamewin").guiTexture;

		// With more levels ahead, the win overlay is emptied and parked at x 1000, and Next slides
		// in beside the other buttons.
		if(showNext){
			next_btn = GameObject.Find("next_btn").guiTexture;
			next_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			next_btn.transform.position=new Vector3(-1.8f,0.29f,0.3f);
			iTween.MoveTo(next_btn.gameObject,iTween.Hash("x",0.38f,"time",0.8f,"delay", 0.7f,"easeType","easeOutBack"));
			gamewin.pixelInset=new Rect(0,0,0,0);
			gamewin.transform.position=new Vector3(1000,0,0);

			iTween.MoveTo(home_btn.gameObject,iTween.Hash("x",0.50f,"time",0.8f,"delay",0.8f,"easeType","easeOutBack"));
			iTween.MoveTo(replay_btn.gameObject,iTween.Hash("x",0.25f,"time",0.8f,"delay",0.9f,"easeType","easeOutBack"));
			iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("x",0.13f,"time",0.8f,"delay",0.9f,"easeType","easeOutBack"));
		}
		else{
			// On the last level Next is still placed because Update needs it to close the overlay.
			next_btn = GameObject.Find("next_btn").guiTexture;
			next_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			next_btn.transform.position=new Vector3(-1.8f,0.29f,0.3f);

			home_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			home_btn.transform.position=new Vector3(-1.8f,0.10f,21f);

			iTween.MoveTo(home_btn.gameObject,iTween.Hash("x",0.50f,"time",0.8f,"delay",0.7f,"easeType","easeOutBack"));

			// The overlay is a centred rectangle one percent larger than the screen, sliding
			// linearly from -10,-10 to the centre in half a second.
			gamewin.pixelInset=new Rect(-(Screen.width/2) ,-(Screen.height/2),Screen.width+Screen.width/100,Screen.height+Screen.height/100);
			gamewin.transform.position=new Vector3(-10f,-10f,20f);
			iTween.MoveTo(gamewin.gameObject,iTween.Hash("x",0.5f,"y",0.5f,"time",0.5f,"easeType","linear"));

			iTween.MoveTo(next_btn.gameObject,iTween.Hash("x",0.40f,"time",0.8f,"delay",0.8f,"easeType","easeOutBack"));
			iTween.MoveTo(replay_btn.gameObject,iTween.Hash("x",0.25f,"time",0.8f,"delay",0.9f,"easeType","easeOutBack"));
			iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("x",0.10f,"time",0.8f,"delay",0.9f,"easeType","easeOutBack"));
		}
	}

	void Update()
	{
		// A press only enlarges the button under the pointer to 10 percent of screen width; no
		// action happens until release.
		if(Input.GetMouseButtonDown(0)){
			if(next_btn.GetScreenRect().Contains(Input.mousePosition)){
				next_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			}

			if(replay_btn.GetScreenRect().Contains(Input.mousePosition)){
				replay_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			}

			if(home_btn.GetScreenRect().Contains(Input.mousePosition)){
				home_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			}

			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition)){
				moregames_btn.pixelInset=new Rect(-(Screen.width*0.1f/2),-(Screen.width*0.1f/2),Screen.width*0.1f,Screen.width*0.1f);
			}
		}else if(Input.GetMouseButtonUp(0)){

			// Every release restores all four buttons to 9 percent whether or not a button was
			// hit, so an enlarged button always shrinks back.
			next_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);
			replay_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);
			home_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);
			moregames_btn.pixelInset=new Rect(-(Screen.width*0.09f/2),-(Screen.width*0.09f/2),Screen.width*0.09f,Screen.width*0.09f);

			// Only the first button containing the pointer, in the order Next, Replay, Home, More,
			// acts on a release.
			if(next_btn.GetScreenRect().Contains(Input.mousePosition)){
				if(showNext){
					Application.LoadLevel("truckUpgrade");
				}else{
					// Without a next level, Next moves itself and the win overlay out of view,
					// leaving the other buttons usable.
					next_btn.transform.position=new Vector3(1000,0,0);
					gamewin.pixelInset=new Rect(0,0,0,0);
					gamewin.transform.position=new Vector3(1000,0,0);
				}
			}else if (replay_btn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevel(LevelFailScript_Ram.resetLevel);
			}else if (home_btn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevel("Menu");
			}else if (moregames_btn.GetScreenRect().Contains(Input.mousePosition)){
					// Opens the Android store search instead of loading a scene.
					Application.OpenURL("market://search?q=pub:Sample Games Studio");
			}
		}

		
		// Escape, which Unity also reports for the Android back button, returns to the menu from
		// any state.
		if(Input.GetKeyUp(KeyCode.Escape)) {
			Application.LoadLevel("Menu");
		}
	}

	void OnDestroy()
	{
		bannerView.Destroy();
	}

	 void OnGUI()
	{
		// Font size follows screen width on every GUI pass, e.g. 1280 pixels wide gives 64.
		tripmoney.fontSize = Screen.width / 20;
		totalmoney.fontSize = Screen.width / 20;
	}
}
