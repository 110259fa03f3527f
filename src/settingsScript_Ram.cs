/*
 * Builds the settings screen and handles its taps. Start sizes each GUITexture from the screen
 * size, places most of them off screen (x or y near -1) and uses iTween to slide them in after
 * staggered delays of 0.9 to 1.2 seconds. Which sound icon slides into view depends on the shared
 * mute.mute1 flag. Update then reacts to a press: the sound icons swap places and set mute.mute1
 * and AudioListener.volume together, back loads the Menu scene, reset rewrites saved progress, and
 * rate opens a URL.
 */
using UnityEngine;

public class settingsScript_Ram : MonoBehaviour 
{

	GUITexture background,bgframe,title_sett,soundicon_title, reset_title,backbtn,resetbtn,soundofficon,soundonicon,ratebtn;
		
	// Use this for initialization
	void Start () 
	{
		background =  GameObject.Find("Background").guiTexture;
		background.pixelInset = new Rect(0 , 0 , Screen.width , Screen.height);

		bgframe =  GameObject.Find("bgframe").guiTexture;
		bgframe.pixelInset = new Rect(0 , 0 , Screen.width*0.85f , Screen.height*0.85f);
		bgframe.transform.position = new Vector3(0.07f,0.07f,0.1f);
		iTween.ScaleTo(bgframe.gameObject,iTween.Hash("x" , 0 , "y" , 0 , "time" , 1.0f , "easeType" , "easeOutBack"));

		title_sett = GameObject.Find("settings_title").guiTexture;
		title_sett.pixelInset = new Rect(0 , 0 , Screen.width*0.29f , Screen.height*0.15f);
		title_sett.transform.position = new Vector3(0.35f,0.85f,0.2f);

		backbtn = GameObject.Find("backbtn").guiTexture;
		backbtn.pixelInset = new Rect(0 , 0 , Screen.width*0.15f , (Screen.width*0.09f));
		// Starts at y = -1.02, below the viewport, and rises to 0.02 after a 1.2 s delay.
		backbtn.transform.position = new Vector3(0.42f,-1.02f,0.2f);
		iTween.MoveTo(backbtn.gameObject,iTween.Hash("y" , 0.02f,"delay" , 1.2,"easeType" ,"easeOutBack"));

		ratebtn = GameObject.Find("rate_btn").guiTexture;
		ratebtn.pixelInset = new Rect(0 , 0 , Screen.width*0.15f , Screen.height*0.15f);
		ratebtn.transform.position = new Vector3(0.86f,-1.0f,0.4f);
		iTween.MoveTo(ratebtn.gameObject,iTween.Hash("y" , 0.87,"delay" , 1.0f,"time" , 0.5f));

		reset_title = GameObject.Find("resettext_title").guiTexture;
		reset_title.pixelInset = new Rect(0 , 0 , Screen.width*0.22f , Screen.width*0.058f);
		reset_title.transform.position = new Vector3(-1.1f,0.25f,0.2f);
		iTween.MoveTo(reset_title.gameObject,iTween.Hash("x" , 0.15f,"delay" , 0.9f,"easeType" ,"easeOutBack"));

		resetbtn = GameObject.Find("reseticoinbtn").guiTexture;
		resetbtn.pixelInset = new Rect(0 , 0 , Screen.width*0.1f  , Screen.width*0.1f);
		resetbtn.transform.position = new Vector3(-1.16f,0.45f,0.2f);
		iTween.MoveTo(resetbtn.gameObject,iTween.Hash("x" , 0.20f,"delay" , 0.9f,"easeType" ,"easeOutBack"));

		soundicon_title = GameObject.Find("sounonoff").guiTexture;
		soundicon_title.pixelInset = new Rect(0 , 0 ,  Screen.width*0.22f , Screen.width*0.07f);
		soundicon_title.transform.position = new Vector3(-1.1f,0.25f,0.2f);
		iTween.MoveTo(soundicon_title.gameObject,iTween.Hash("x",0.63f,"delay" , 1.0f, "easeType" ,"easeOutBack"));

		soundofficon = GameObject.Find("soundoff_icon").guiTexture;
		soundofficon.pixelInset = new Rect(0 , 0 ,  Screen.width*0.1f, Screen.width*0.1f);
		soundofficon.transform.position = new Vector3(-1.16f,0.45f,0.2f);
		// When sound is on, the off icon slides to x = 0.7 and is the one shown, so tapping it
		// mutes. When muted, it stays off screen at -1.16 and the on icon takes the 0.7, 0.45 slot
		// instead.
		if(!mute.mute1)
			iTween.MoveTo(soundofficon.gameObject,iTween.Hash("x",0.7f,"delay" , 1.0f , "easeType" ,"easeOutBack"));
		else
			iTween.MoveTo(soundofficon.gameObject,iTween.Hash("x",-1.16f,"delay" , 1.0f , "easeType" ,"easeOutBack"));

		soundonicon = GameObject.Find("soundon").guiTexture;
		soundonicon.pixelInset = new Rect(0 , 0 ,  Screen.width*0.1f , Screen.width*0.1f);
		soundonicon.transform.position = new Vector3(-1.56f,0.6f,0.2f);
		if(!mute.mute1)
			iTween.MoveTo(soundonicon.gameObject,iTween.Hash("x",-0.56f,"delay" , 1.0f,"easeType" , "easeOutBack"));
		else
			iTween.MoveTo(soundonicon.gameObject,iTween.Hash("x",0.7f,"y",0.45f,"delay" , 1.0f , "easeType" ,"easeOutBack"));


	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// The else-if matters: after the swap the other icon sits under the finger, and a
			// plain if would toggle straight back within the same press.
			if(soundofficon.GetScreenRect().Contains(Input.mousePosition))
			{
				// Parks the tapped icon off screen at x = -0.56 and moves the other icon into the
				// visible 0.7, 0.45 slot.
				soundofficon.transform.position = new Vector3(-0.56f,0.6f,0.2f);
				soundonicon.transform.position = new Vector3(0.7f,0.45f,0.2f);
				mute.mute1 = true;
				AudioListener.volume = 0;
			}
			else if(soundonicon.GetScreenRect().Contains(Input.mousePosition))
			{
				soundofficon.transform.position = new Vector3(0.7f,0.45f,0.2f);
				soundonicon.transform.position = new Vector3(-0.56f,0.6f,0.2f);
				mute.mute1 = false;
				AudioListener.volume = 1;
			}
			if(backbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("Menu");
			}
			if(resetbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				// Saved money goes to 0 and both unlock counts go to 1; the MenuScript_Ram and
				// JControlledCar statics are set too, so the running session matches without
				// reading prefs again.
				PlayerPrefs.SetInt("playermoney",0);
				PlayerPrefs.SetInt("mc_unlocks",1);
				PlayerPrefs.SetInt("sc_unlocks",1);
				MenuScript_Ram.mc_unlocks = 1;
				MenuScript_Ram.money = 0;
				JControlledCar.currentlevel = 1;
			}

			if(ratebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.OpenURL("");
			}
		}
	}
}
