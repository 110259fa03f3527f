/*
 * Runs the in-game pause menu. Start sizes and places the pause symbol, timer backing, faded
 * backdrop, menu panel and five buttons, each found by object name and scaled from screen width,
 * then hides this object at x = -5. In Update, a press on the pause symbol freezes time, silences
 * audio, disables the steering wheel and brings this object back on screen. Presses on the buttons
 * go through MovementControlDown, which enlarges the pressed button, and releases go through
 * MovementControlUp, which performs its action; Update then returns every button to its resting
 * size.
 */
using UnityEngine;

public class pausescreen : MonoBehaviour 
{
	GUITexture menuBg,audioBtn,resetBtn,homeBtn,mGamesBtn,continueBtn;
	float xval,xdashval,ydashval,zval;
	string levelName;
	GUITexture bg;
	public Color selectedOverColor;
	public static pausescreen me;
	GUITexture pausesymbol,timerbg,pausebg;
	Vector3 resetBtnpos=new Vector3(190,130,0);
	/// <summary>
	/// Disabled while paused so the wheel script stops running its Update and OnGUI, and re-enabled
	/// by the continue button.
	/// </summary>
	steerworking steeringWheel;

	// Use this for initialization
	void Start () 
	{
		steeringWheel = Camera.main.GetComponent<steerworking>();
		// Kept so the retry button can reload this same scene.
		levelName = Application.loadedLevelName;

		pausesymbol=GameObject.Find("pause").guiTexture;
		// Offsetting the inset by minus half its size centres the texture on its transform
		// position; every button below uses the same pattern. On a 1280 px wide screen this symbol
		// is 80 px square, spanning -40 to 40 around that point.
		pausesymbol.pixelInset = new Rect(-Screen.width/32,-Screen.width/32,Screen.width/16,Screen.width/16);
		pausesymbol.transform.position=new Vector3(0.95f,0.935f,1);

		timerbg=GameObject.Find("timerbg").guiTexture;
		timerbg.pixelInset=new Rect(0,0,Screen.width*0.17f,Screen.height*0.15f);
		timerbg.transform.position=new Vector3(0.46f,0.86f,10);
		
		bg=GameObject.Find("bgfaded").guiTexture;
		bg.pixelInset = new Rect(0,0,Screen.width*1.0f,Screen.height*1.0f);
		// The z values stack the layers: backdrop and timer at 10, panel at 11, buttons at 12.
		bg.transform.position = new Vector3(0,0,10);
		
		pausebg=GameObject.Find("pausescreen").guiTexture;
		// Both sides come from Screen.width, so the panel keeps its shape on any aspect ratio.
		pausebg.pixelInset=new Rect(-(Screen.width*0.604f/2.0f),-(Screen.width*0.348f/2.0f),Screen.width*0.604f,Screen.width*0.348f);
		pausebg.transform.position=new Vector3(0.5f,0.5f,11);

		resetBtn=GameObject.Find("retry").guiTexture;
		resetBtn.pixelInset=new Rect(-(Screen.width*0.1f/2.0f),-(Screen.width*0.1f/2.0f),Screen.width*0.1f,Screen.width*0.1f);
		resetBtn.transform.position=new Vector3(0.36f,0.47f,12);
		
		homeBtn=GameObject.Find("home").guiTexture;
		homeBtn.pixelInset=new Rect(-(Screen.width*0.1f/2.0f),-(Screen.width*0.1f/2.0f),Screen.width*0.1f,Screen.width*0.1f);
		homeBtn.transform.position=new Vector3(0.64f,0.47f,12);
		
		audioBtn=GameObject.Find("mute").guiTexture;
		audioBtn.pixelInset=new Rect(-(Screen.width*0.08f/2.0f),-(Screen.width*0.08f/2.0f),Screen.width*0.08f,Screen.width*0.08f);
		audioBtn.transform.position=new Vector3(0.72f,0.32f,12);

		mGamesBtn=GameObject.Find("mgames").guiTexture;
		mGamesBtn.pixelInset=new Rect(-(Screen.width*0.08f/2.0f),-(Screen.width*0.08f/2.0f),Screen.width*0.08f,Screen.width*0.08f);
		mGamesBtn.transform.position=new Vector3(0.28f,0.32f,12);
		
		continueBtn=GameObject.Find("continue").guiTexture;
		continueBtn.pixelInset=new Rect(-(Screen.width*0.12f/2.0f),-(Screen.width*0.12f/2.0f),Screen.width*0.12f,Screen.width*0.12f);
		continueBtn.transform.position=new Vector3(0.5f,0.55f,12);

		// x = -5 lies far outside the 0 to 1 viewport range that GUITextures are placed in, so
		// this object starts hidden; a pause moves it to 0 and the continue button moves it back.
		this.gameObject.transform.position=new Vector3(-5f,0,0);
	}

	// Update is called once per frame
	void Update () 
	{
		
		if(Input.GetMouseButtonDown(0))
		{
			// Hit-tests every menu button first; each one grows only if the press falls inside its
			// rect.
			MovementControlDown(Input.mousePosition);
			if(pausesymbol.GetScreenRect().Contains(Input.mousePosition))
			{
				// Grows the symbol from 1/16 to 1/15 of screen width as press feedback; the
				// release branch below shrinks it back.
				pausesymbol.pixelInset = new Rect(-Screen.width/30,-Screen.width/30,Screen.width/15,Screen.width/15);
				this.gameObject.transform.position=new Vector3(0f,0,0);
			steeringWheel.enabled = false;
				// timeScale 0 halts physics and anything driven by scaled time until a button sets
				// it back to 1.
				Time.timeScale = 0f;
				if(AudioListener.volume != 0) {
					AudioListener.volume = 0;
				}
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
		
			// Runs before the sizes are reset, so the hit test still uses the enlarged rect of a
			// pressed button, and a release slightly outside its resting size still counts.
			MovementControlUp(Input.mousePosition);
			// Resets the symbol and the menu buttons on every release, wherever it happened.
			pausesymbol.pixelInset = new Rect(-Screen.width/32,-Screen.width/32,Screen.width/16,Screen.width/16);
			resetBtn.pixelInset=new Rect(-(Screen.width*0.1f/2.0f),-(Screen.width*0.1f/2.0f),Screen.width*0.1f,Screen.width*0.1f);
			continueBtn.pixelInset=new Rect(-(Screen.width*0.12f/2.0f),-(Screen.width*0.12f/2.0f),Screen.width*0.12f,Screen.width*0.12f);
			mGamesBtn.pixelInset=new Rect(-(Screen.width*0.08f/2.0f),-(Screen.width*0.08f/2.0f),Screen.width*0.08f,Screen.width*0.08f);
			homeBtn.pixelInset=new Rect(-(Screen.width*0.1f/2.0f),-(Screen.width*0.1f/2.0f),Screen.width*0.1f,Screen.width*0.1f);
			audioBtn.pixelInset=new Rect(-(Screen.width*0.08f/2.0f),-(Screen.width*0.08f/2.0f),Screen.width*0.08f,Screen.width*0.08f);
			
		}
	}
	void xfun(float buttonwidth , float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth ,  float pageres , float minscreen)
	{
		xdashval = (buttonwidth * minscreen)/pageres; 
	}
	
	void  ydashfun(float minscreen , float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	void zfun()
	{
		zval = xval*ydashval;
	}
	
	void buttoncalculations(float buttonwidth , float buttonheight , float pageres , float minscreen)
	{
		xfun(buttonwidth , buttonheight);
		xdashfun(buttonwidth ,  pageres , minscreen);
		ydashfun(minscreen , xdashval);
		zfun();
		
	}
	//		MovementControl Function ************************************************************************************ 
	void MovementControlDown(Vector2 position)
	{

		
		// These are independent ifs, not else-if, so every button whose rect holds the point
		// grows. Resting sizes go up slightly: 0.1 to 0.11, 0.12 to 0.13 and 0.08 to 0.095 of
		// screen width.
		if(resetBtn.GetScreenRect().Contains(position))
		{
			resetBtn.pixelInset=new Rect(-(Screen.width*0.11f/2.0f),-(Screen.width*0.11f/2.0f),Screen.width*0.11f,Screen.width*0.11f);
		}
		if(continueBtn.GetScreenRect().Contains(position))
		{
			continueBtn.pixelInset=new Rect(-(Screen.width*0.13f/2.0f),-(Screen.width*0.13f/2.0f),Screen.width*0.13f,Screen.width*0.13f);
		}
		if(mGamesBtn.GetScreenRect().Contains(position))
		{
			mGamesBtn.pixelInset=new Rect(-(Screen.width*0.095f/2.0f),-(Screen.width*0.095f/2.0f),Screen.width*0.095f,Screen.width*0.095f);
		}
		if(homeBtn.GetScreenRect().Contains(position))
		{
			homeBtn.pixelInset=new Rect(-(Screen.width*0.11f/2.0f),-(Screen.width*0.11f/2.0f),Screen.width*0.11f,Screen.width*0.11f);
		}
		if(audioBtn.GetScreenRect().Contains(position))
		{
			audioBtn.pixelInset=new Rect(-(Screen.width*0.095f/2.0f),-(Screen.width*0.095f/2.0f),Screen.width*0.095f,Screen.width*0.095f);
		}
	}
	void MovementControlUp(Vector2 position)
	{
		if(resetBtn.GetScreenRect().Contains(position))
		{
			resetBtn.pixelInset=new Rect(-(Screen.width*0.1f/2.0f),-(Screen.width*0.1f/2.0f),Screen.width*0.1f,Screen.width*0.1f);
			// Audio was forced to 0 on pause, so it is restored from the stored mute setting
			// before leaving.
			if(!mute.mute1){
				AudioListener.volume=1;
			}else{
				AudioListener.volume=0;
			}
			// timeScale is global and outlasts a scene load, so it must return to 1 before
			// reloading, or the new scene would start frozen.
			Time.timeScale = 1;
			Application.LoadLevel(levelName);
			
		}
		
		if(continueBtn.GetScreenRect().Contains(position))
		{
			continueBtn.pixelInset=new Rect(-(Screen.width*0.12f/2.0f),-(Screen.width*0.12f/2.0f),Screen.width*0.12f,Screen.width*0.12f);
			// Clears the car's static pause flag, restores time, hides this object again and
			// re-enables the wheel, undoing what the pause press did.
			JControlledCar.gamepause=false;
			Time.timeScale = 1;
			this.gameObject.transform.position=new Vector3(-5f,0,0);
			steeringWheel.enabled = true;
			if(!mute.mute1){
				AudioListener.volume=1;
			}else{
				AudioListener.volume=0;
			}

		}
		
		if(mGamesBtn.GetScreenRect().Contains(position))
		{
			mGamesBtn.pixelInset=new Rect(-(Screen.width*0.08f/2.0f),-(Screen.width*0.08f/2.0f),Screen.width*0.08f,Screen.width*0.08f);
			
			// Opens a store search page; time stays frozen and the menu stays up.
			Application.OpenURL("market://search?q=pub:Example Studio");

		}
		if(homeBtn.GetScreenRect().Contains(position))
		{
			homeBtn.pixelInset=new Rect(-(Screen.width*0.1f/2.0f),-(Screen.width*0.1f/2.0f),Screen.width*0.1f,Screen.width*0.1f);
			if(!mute.mute1){
				AudioListener.volume=1;
			}else{
				AudioListener.volume=0;
			}
			// Same audio and time restore as retry, done before loading the Menu scene.
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
		}
		if(audioBtn.GetScreenRect().Contains(position))
		{
			// Only restores its size; this release changes no audio state.
			audioBtn.pixelInset=new Rect(-(Screen.width*0.08f/2.0f),-(Screen.width*0.08f/2.0f),Screen.width*0.08f,Screen.width*0.08f);
			
		}
	}
}
