/*
 * Runs the level failure screen. It slides a frame and three buttons into view, requests an
 * interstitial ad, and shows the ad in the first Update after the load event arrives. The event
 * handlers only set or clear the bLoadInterAd flag or destroy the ad, leaving the Show call to the
 * frame loop. Buttons enlarge on press and act on release, and Replay reloads the scene named by
 * the shared static resetLevel.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class LevelFailScript_Ram : MonoBehaviour {

	private GUITexture background;
	private GUITexture frame;
	private GUITexture home_btn;
	private GUITexture replay_btn;
	private GUITexture moregames_btn;
	/// <summary>
	/// Static, so it outlives this screen; this screen and the level complete screen both load it
	/// on Replay.
	/// </summary>
	public static string resetLevel;
	InterstitialAd interstitial;
	AdRequest interRequest;
	bool bLoadInterAd;
	public bool hidden = true;

	void Start()
	{		
		interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		interRequest = new AdRequest.Builder().Build();

		background = GameObject.Find ("Background").guiTexture;
		background.pixelInset = new Rect (0, 0, 	(Screen.width / 0.85f), (Screen.height / 0.85f) );

		frame = GameObject.Find ("bgframe").guiTexture;
		frame.pixelInset = new Rect (0, 0 , Screen.width * 0.532f, Screen.width * 0.378f);
		frame.transform.position = new Vector3(1.05f, 0.15f, 0.1f);
		// The frame's inset starts at 0,0, so its bottom-left corner sits at its position; it
		// slides from x 1.05 to 0.05 with no delay.
		iTween.MoveTo(frame.gameObject,iTween.Hash("x",0.05f,"delay",0 ,"easeType","easeOutBack"));
	

		home_btn = GameObject.Find("home_btn").guiTexture;
		home_btn.pixelInset = new Rect(-(Screen.width * 0.105f/2),-(Screen.width*0.105f/2),Screen.width*0.105f,Screen.width*0.105f);
		// Buttons start left of the screen and arrive in the order Replay, More, Home, at delays
		// of 0.6, 0.8 and 1.0 seconds.
		home_btn.transform.position = new Vector3(-1.22f,0.42f,0.3f);
		iTween.MoveTo(home_btn.gameObject,iTween.Hash("x",0.18f,"delay",1.0f,"easeType","easeOutBack"));

		replay_btn = GameObject.Find("replay_btn").guiTexture;
		replay_btn.pixelInset = new Rect(-(Screen.width * 0.10f/2),-(Screen.width*0.10f/2),Screen.width*0.10f, Screen.width*0.10f);
		replay_btn.transform.position = new Vector3(-1.68f,0.42f,0.6f);
		iTween.MoveTo(replay_btn.gameObject,iTween.Hash("x",0.315f,"delay",0.6f,"easeType","easeOutBack"));

		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect(-(Screen.width *0.10f/2),-(Screen.width*0.10f/2),Screen.width*0.10f,Screen.width*0.10f);
		moregames_btn.transform.position = new Vector3(-1.46f,0.42f,0.6f);
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("x",0.45f,"delay",0.8f,"easeType","easeOutBack"));


		interstitial.LoadAd(interRequest);
		interstitial.AdLoaded += HandleInterAdLoaded;
		interstitial.AdFailedToLoad += HandleInterAdFailedToLoad;
		interstitial.AdClosed += HandleInterAdClosed;
	}
	
	void Update() {
		// Checks IsLoaded as well as the flag and clears the flag after Show, so the ad is shown
		// at most once per load event.
		if (bLoadInterAd && interstitial.IsLoaded())
		{
			interstitial.Show();
			bLoadInterAd = false;
		}


		if( Input.GetMouseButtonDown(0) )
		{
			if(replay_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				// Press sizes are slightly larger than the resting ones, e.g. Home grows from 10.5
				// to 12 percent of screen width.
				replay_btn.pixelInset = new Rect(-(Screen.width * 0.11f/2),-(Screen.width*0.11f/2),Screen.width*0.11f,Screen.width*0.11f);
			}
			if(home_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				home_btn.pixelInset = new Rect(-(Screen.width * 0.12f/2),-(Screen.width*0.12f/2),Screen.width*0.12f,Screen.width*0.12f);
			}
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				moregames_btn.pixelInset = new Rect(-(Screen.width * 0.11f/2),-(Screen.width*0.11f/2),Screen.width*0.11f,Screen.width*0.11f);
			}
		}else if( Input.GetMouseButtonUp(0) )
		{
			// These checks are independent ifs, and each restores only its own button before
			// acting.
			if(replay_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				replay_btn.pixelInset = new Rect(-(Screen.width * 0.10f/2),-(Screen.width*0.10f/2),Screen.width*0.10f,Screen.width*0.10f);

				Application.LoadLevel(LevelFailScript_Ram.resetLevel);
			}

			if(home_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				home_btn.pixelInset = new Rect(-(Screen.width * 0.105f/2),-(Screen.width*0.105f/2),Screen.width*0.105f,Screen.width*0.105f);

				Application.LoadLevel("Menu");
			}
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				moregames_btn.pixelInset = new Rect(-(Screen.width *0.10f/2),-(Screen.width*0.10f/2),Screen.width*0.10f,Screen.width*0.10f);
				
				Application.OpenURL("market://search?q=pub:Sample Games Studio"); 
			}
		}

		
		if(Input.GetKeyUp(KeyCode.Escape)) {
			Application.LoadLevel("Menu");
		}
	}
	public void HandleInterAdLoaded(object sender, EventArgs args)
	{
		bLoadInterAd = true;
	}
	public void HandleInterAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		bLoadInterAd = false;
	}
	public void HandleInterAdClosed(object sender, EventArgs args)
	{
		// Releases the ad as soon as it is closed.
		interstitial.Destroy();
	}
	void OnDestroy()
	{
		// Releases the ad when the screen is left before it loaded or closed.
		interstitial.Destroy();
	}
}
