/*
 * Builds a level-select screen of ten tiles in two rows of five, gates each tile on the unlock
 * count MenuScript_Ram.mc_unlocks, and shows a bottom banner ad while the screen is open. Start
 * runs once. It requests the banner, finds each scene object by name, sizes its pixel inset from
 * Screen.width, places it in viewport coordinates and starts the entry tweens. Update then polls
 * the left mouse button each frame, enlarging a tile on press. On release over an enabled tile it
 * writes the level number into two static fields and loads the "truckUpgrade" scene. The home
 * button or Escape returns to "Menu". Each scene change first calls KillAd, which acts only if the
 * ad callbacks have set the load flag.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class LevelSelectionScript_Ram : MonoBehaviour
{
    GUITexture background;
    GUITexture home_btn;
    /// <summary>
    /// Lock images for levels 2 to 10, found under the names "mc_level_lockN". Each sits at the
    /// same x and y as its unlock tile but at z 0.5, drawn beneath the tile's z of 0.6. Their
    /// enabled flag is never changed here, so a lock stays visible wherever the tile above it is
    /// disabled.
    /// </summary>
    GUITexture levelicon2;
    GUITexture levelicon3;
    GUITexture levelicon4;
    GUITexture levelicon5;
    GUITexture levelicon6;
    GUITexture levelicon7;
    GUITexture levelicon8;
    GUITexture levelicon9;
    GUITexture levelicon10;
    /// <summary>
    /// Clickable tiles for levels 1 to 10. A tile's enabled flag sets whether it is drawn, and
    /// Update checks the same flag before it reacts to a press or release on that tile.
    /// </summary>
    GUITexture mc_level_unlock1;
    GUITexture mc_level_unlock2;
    GUITexture mc_level_unlock3;
    GUITexture mc_level_unlock4;
    GUITexture mc_level_unlock5;
    GUITexture mc_level_unlock6;
    GUITexture mc_level_unlock7;
    GUITexture mc_level_unlock8;
    GUITexture mc_level_unlock9;
    GUITexture mc_level_unlock10;
    GUITexture worldicon1;

    //ADMOD
    private BannerView bannerView;
    /// <summary>
    /// Built once in Start with no targeting options and passed to LoadAd.
    /// </summary>
    private AdRequest request;
    /// <summary>
    /// Set by the two ad callbacks. KillAd hides and destroys the banner only while this is true.
    /// </summary>
    private bool bAdLoaded = false;
    private bool bAdShown = false;


    public bool hidden = true;

    /// <summary>
    /// Each GameObject.Find below must match an object in the scene. A null result makes the
    /// following .guiTexture access throw, which stops the rest of Start, including bannerView.Show
    /// at the end.
    /// </summary>
    void Start()
    {


        //AD MOB
        bannerView = new BannerView("YOUR_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom); //-----add your id
        // The handlers are subscribed before LoadAd is called, so the result of this request
        // reaches the handlers that keep bAdLoaded up to date.
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;

        // Create an empty ad request.
        request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);



        // The background inset covers the whole screen in pixels, for example 0,0,1280,720 on a
        // 1280x720 display.
        background = GameObject.Find("Background").guiTexture;
        background.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        home_btn = GameObject.Find("home_btn").guiTexture;
        // A square inset centred on the transform position, with a side of 10% of screen width and
        // an offset of half a side. At width 1000 this gives (-50,-50,100,100). Pressing grows it
        // to 11%, and release restores 10%.
        home_btn.pixelInset = new Rect(-(Screen.width * 0.1f / 2), -(Screen.width * 0.1f / 2), Screen.width * 0.1f, Screen.width * 0.1f);
        // Starts off screen at viewport x -1.8. After a 0.8 s delay it slides to x 0.94 over 0.8 s
        // with an overshoot ease. Only x is tweened, so y stays at 0.47.
        home_btn.transform.position = new Vector3(-1.8f, 0.47f, 0.3f);
        iTween.MoveTo(home_btn.gameObject, iTween.Hash("x", 0.94f, "time", 0.8f, "delay", 0.8f, "easeType", "easeOutBack"));

        mc_level_unlock1 = GameObject.Find("mc_level_unlock1").guiTexture;
        // Tiles use 11% of screen width. At width 1000 that is 110 px with inset
        // (-55,-55,110,110); pressing grows it to 12%, or 120 px.
        mc_level_unlock1.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock1.transform.position = new Vector3(0.18f, 0.62f, 0.6f);
        // Tweens the transform's x and y scale to zero. A GUITexture's drawn size is its scaled
        // transform plus its pixel inset, so once the tween ends the tile is sized by the inset
        // alone. Delays rise by 0.1 s per tile from 0.5 s for level 1 to 0.9 s, and levels 5 to 10
        // all share 0.9 s.
        iTween.ScaleTo(mc_level_unlock1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.5f));



        levelicon2 = GameObject.Find("mc_level_lock2").guiTexture;
        levelicon2.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        // Row one sits at viewport y 0.62, with x stepping by 0.15 from 0.18 to 0.78. Row two
        // repeats the same x values at y 0.31.
        levelicon2.transform.position = new Vector3(0.33f, 0.62f, 0.5f);

        mc_level_unlock2 = GameObject.Find("mc_level_unlock2").guiTexture;
        mc_level_unlock2.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock2.transform.position = new Vector3(0.33f, 0.62f, 0.6f);
        iTween.ScaleTo(mc_level_unlock2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.6f));
        // The lock animates with the same timing as its unlock tile, so both settle together.
        iTween.ScaleTo(levelicon2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.6f));
        // For levels 2 to 10 this disable is followed by the branch below, which sets the final
        // state. Level 1 has no such branch and stays enabled.
        mc_level_unlock2.enabled = false;

        // Level n is enabled when mc_unlocks is at least n. With mc_unlocks at 4, tiles 1 to 4 are
        // enabled and tiles 5 to 10 stay disabled with their locks showing. A value of 1 or less
        // leaves only level 1 active.
        if (MenuScript_Ram.mc_unlocks >= 2)
        {
            mc_level_unlock2.enabled = true;

        }
        else
        {
            mc_level_unlock2.enabled = false;
        }

        levelicon3 = GameObject.Find("mc_level_lock3").guiTexture;
        levelicon3.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon3.transform.position = new Vector3(0.48f, 0.62f, 0.5f);



        mc_level_unlock3 = GameObject.Find("mc_level_unlock3").guiTexture;
        mc_level_unlock3.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock3.transform.position = new Vector3(0.48f, 0.62f, 0.6f);
        iTween.ScaleTo(mc_level_unlock3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.7f));
        iTween.ScaleTo(levelicon3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.7f));
        mc_level_unlock3.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 3)
        {
            mc_level_unlock3.enabled = true;

        }
        else
        {
            mc_level_unlock3.enabled = false;
        }

        levelicon4 = GameObject.Find("mc_level_lock4").guiTexture;
        levelicon4.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon4.transform.position = new Vector3(0.63f, 0.62f, 0.5f);

        mc_level_unlock4 = GameObject.Find("mc_level_unlock4").guiTexture;
        mc_level_unlock4.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock4.transform.position = new Vector3(0.63f, 0.62f, 0.6f);
        iTween.ScaleTo(mc_level_unlock4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.8f));
        iTween.ScaleTo(levelicon4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.8f));
        mc_level_unlock4.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 4)
        {
            mc_level_unlock4.enabled = true;

        }
        else
        {
            mc_level_unlock4.enabled = false;
        }

        levelicon5 = GameObject.Find("mc_level_lock5").guiTexture;
        levelicon5.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon5.transform.position = new Vector3(0.78f, 0.62f, 0.5f);

        mc_level_unlock5 = GameObject.Find("mc_level_unlock5").guiTexture;
        mc_level_unlock5.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock5.transform.position = new Vector3(0.78f, 0.62f, 0.6f);
        iTween.ScaleTo(mc_level_unlock5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        iTween.ScaleTo(levelicon5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        mc_level_unlock5.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 5)
        {
            mc_level_unlock5.enabled = true;

        }
        else
        {
            mc_level_unlock5.enabled = false;
        }

        levelicon6 = GameObject.Find("mc_level_lock6").guiTexture;
        levelicon6.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon6.transform.position = new Vector3(0.18f, 0.31f, 0.5f);

        mc_level_unlock6 = GameObject.Find("mc_level_unlock6").guiTexture;
        mc_level_unlock6.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock6.transform.position = new Vector3(0.18f, 0.31f, 0.6f);
        iTween.ScaleTo(mc_level_unlock6.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        iTween.ScaleTo(levelicon6.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        mc_level_unlock6.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 6)
        {
            mc_level_unlock6.enabled = true;

        }
        else
        {
            mc_level_unlock6.enabled = false;
        }

        levelicon7 = GameObject.Find("mc_level_lock7").guiTexture;
        levelicon7.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon7.transform.position = new Vector3(0.33f, 0.31f, 0.5f);

        mc_level_unlock7 = GameObject.Find("mc_level_unlock7").guiTexture;
        mc_level_unlock7.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock7.transform.position = new Vector3(0.33f, 0.31f, 0.6f);
        iTween.ScaleTo(mc_level_unlock7.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        iTween.ScaleTo(levelicon7.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        mc_level_unlock7.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 7)
        {
            mc_level_unlock7.enabled = true;

        }
        else
        {
            mc_level_unlock7.enabled = false;
        }

        // Writes the current unlock count to the Unity console.
        Debug.Log(MenuScript_Ram.mc_unlocks);

        levelicon8 = GameObject.Find("mc_level_lock8").guiTexture;
        levelicon8.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon8.transform.position = new Vector3(0.48f, 0.31f, 0.5f);

        mc_level_unlock8 = GameObject.Find("mc_level_unlock8").guiTexture;
        mc_level_unlock8.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock8.transform.position = new Vector3(0.48f, 0.31f, 0.6f);
        iTween.ScaleTo(mc_level_unlock8.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        iTween.ScaleTo(levelicon8.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        mc_level_unlock8.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 8)
        {
            mc_level_unlock8.enabled = true;

        }
        else
        {
            mc_level_unlock8.enabled = false;
        }

        levelicon9 = GameObject.Find("mc_level_lock9").guiTexture;
        levelicon9.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon9.transform.position = new Vector3(0.63f, 0.31f, 0.5f);

        mc_level_unlock9 = GameObject.Find("mc_level_unlock9").guiTexture;
        mc_level_unlock9.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock9.transform.position = new Vector3(0.63f, 0.31f, 0.6f);
        iTween.ScaleTo(mc_level_unlock9.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        iTween.ScaleTo(levelicon9.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        mc_level_unlock9.enabled = false;

        if (MenuScript_Ram.mc_unlocks >= 9)
        {
            mc_level_unlock9.enabled = true;

        }
        else
        {
            mc_level_unlock9.enabled = false;
        }

        levelicon10 = GameObject.Find("mc_level_lock10").guiTexture;
        levelicon10.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        levelicon10.transform.position = new Vector3(0.78f, 0.31f, 0.5f);

        mc_level_unlock10 = GameObject.Find("mc_level_unlock10").guiTexture;
        mc_level_unlock10.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
        mc_level_unlock10.transform.position = new Vector3(0.78f, 0.31f, 0.6f);
        iTween.ScaleTo(mc_level_unlock10.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        iTween.ScaleTo(levelicon10.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easeType", "easeOutBack", "delay", 0.9f));
        mc_level_unlock10.enabled = false;


        if (MenuScript_Ram.mc_unlocks >= 10)
        {
            mc_level_unlock10.enabled = true;

        }
        else
        {
            mc_level_unlock10.enabled = false;
        }
        
        // Reached only after every tile has been found and set up above.
        bannerView.Show();

    }



    void Update()
    {

        // Press and release are handled as if/else-if. In a frame that reports both a press and a
        // release, only the press branch runs and that release is not acted on.
        if (Input.GetMouseButtonDown(0))
        {

            // GetScreenRect and Input.mousePosition are both in screen pixels with the origin at
            // bottom left, so this is a direct hit test. Disabled tiles are skipped, so pressing a
            // locked level gives no visual response.
            if (mc_level_unlock1.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock1.enabled)
            {
                // Enlarges the inset to 12% of screen width while the button is held; the release
                // branch below resets it.
                mc_level_unlock1.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }


            if (mc_level_unlock2.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock2.enabled)
            {
                mc_level_unlock2.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock3.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock3.enabled)
            {
                mc_level_unlock3.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock4.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock4.enabled)
            {
                mc_level_unlock4.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock5.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock5.enabled)
            {
                mc_level_unlock5.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock6.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock6.enabled)
            {
                mc_level_unlock6.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock7.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock7.enabled)
            {
                mc_level_unlock7.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock8.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock8.enabled)
            {
                mc_level_unlock8.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock9.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock9.enabled)
            {
                mc_level_unlock9.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            if (mc_level_unlock10.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock10.enabled)
            {
                mc_level_unlock10.pixelInset = new Rect(-(Screen.width * 0.12f / 2), -(Screen.width * 0.12f / 2), Screen.width * 0.12f, Screen.width * 0.12f);
            }

            // The home button has no enabled check, so it responds whenever it is under the
            // pointer.
            if (home_btn.GetScreenRect().Contains(Input.mousePosition))
            {
                home_btn.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);
            }

        }

        else if (Input.GetMouseButtonUp(0))
        {
            // Only the release position is tested. A press that drags onto an enabled tile before
            // release selects that tile, and a press that drags off selects nothing.
            if (mc_level_unlock1.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock1.enabled)
            {

                // The chained assignment stores the same level number, here 1, in both static
                // fields for later scenes to read.
                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 1;
                
				
				
                // LoadLevel returns and this method carries on. KillAd therefore still runs in
                // this frame, and the remaining checks and inset resets below also execute.
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock2.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock2.enabled)
            {

                // Each tile writes its own number, 2 to 10, in the same way before loading the
                // same scene.
                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 2;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock3.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock3.enabled)
            {

               selectedBikeData.levelToLoad = JControlledCar.currentlevel = 3;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock4.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock4.enabled)
            {

              selectedBikeData.levelToLoad = JControlledCar.currentlevel = 4;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock5.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock5.enabled)
            {

                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 5;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock6.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock6.enabled)
            {

             selectedBikeData.levelToLoad = JControlledCar.currentlevel = 6;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock7.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock7.enabled)
            {

                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 7;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock8.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock8.enabled)
            {

                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 8;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock9.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock9.enabled)
            {

                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 9;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (mc_level_unlock10.GetScreenRect().Contains(Input.mousePosition) && mc_level_unlock10.enabled)
            {

                selectedBikeData.levelToLoad = JControlledCar.currentlevel = 10;
                Application.LoadLevel("truckUpgrade");
				KillAd();
            }

            if (home_btn.GetScreenRect().Contains(Input.mousePosition))
            {
                // Home goes back to the Menu scene and leaves the level fields unchanged.
                Application.LoadLevel("Menu");
				KillAd();
            }

            // On every release, whether or not a selection was made, all tiles and the home button
            // go back to their resting sizes. This undoes the enlargement from the press branch.
            mc_level_unlock1.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock2.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock3.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock4.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock5.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock6.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock7.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock8.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock9.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            mc_level_unlock10.pixelInset = new Rect(-(Screen.width * 0.11f / 2), -(Screen.width * 0.11f / 2), Screen.width * 0.11f, Screen.width * 0.11f);

            home_btn.pixelInset = new Rect(-(Screen.width * 0.1f / 2), -(Screen.width * 0.1f / 2), Screen.width * 0.1f, Screen.width * 0.1f);


        }
        // Escape is checked separately from the mouse branches, so it works in any frame. Unity
        // also reports the Android back button as Escape.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("Menu");
            KillAd();

        }

    }

    /// <summary>
    /// Hides and then destroys the banner only when the last callback reported a successful load.
    /// After a failed or unfinished load it does nothing, and the banner is left to OnDestroy.
    /// </summary>
    private void KillAd()
    {
        if (bAdLoaded)
        {
            bannerView.Hide();
            bannerView.Destroy();
        }
    }

    /// <summary>
    /// Raised by the ad library when the banner request succeeds; KillAd reads the flag it sets.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        bAdLoaded = true;

    }

    /// <summary>
    /// Clears the flag so KillAd skips Hide and Destroy for a banner that did not load.
    /// </summary>
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        bAdLoaded = false;


    }

    /// <summary>
    /// Runs when this object is destroyed, which includes the scene change started in Update. It
    /// destroys the banner without checking bAdLoaded, so a banner that never loaded is released
    /// too.
    /// </summary>
    void OnDestroy()
    {
        // Called when the GameObject that the script is attached to is destroyed.
        bannerView.Destroy();
    }
}
