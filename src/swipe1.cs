/*
 * Sizes the gear panel and knob from screen width, resets the shared swipegear and park flags at
 * Start, and records the pointer position on press and release over this object.
 */
using UnityEngine;

public class swipe1 : MonoBehaviour 
{
	public GUITexture gear,gearset;
	bool isclicked;
	Vector2 pos1,pos2;
	bool isdown,isright,isup;
	public static bool swipegear,park;

	// Use this for initialization
	void Start () 
	{
		gearset.pixelInset = new Rect(0,0 , Screen.width/7 , Screen.width/5.5f);
		gear.pixelInset = new Rect(gearset.pixelInset.x, - gearset.pixelInset.height/500 , Screen.width/15 , Screen.width/15);
		swipegear = true;
		park = false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		print("park" + park);
	}
	void OnMouseDown()
	{
		isclicked = true;
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;
	}
	void OnMouseUp()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
	}
}
