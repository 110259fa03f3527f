using UnityEngine;

public class swipe : MonoBehaviour 
{
	public GUITexture gear;
	bool isclicked;
	Vector2 pos1,pos2;
	bool isdown,isright,isup;

	// Use this for initialization
	void Awake () 
	{
		// Places the gear texture just below its anchor at one tenth of the screen width; it reads
		// the previous inset height, so it must run after that is set.
		gear.pixelInset = new Rect(0,- gear.pixelInset.height +0.1f , Screen.width/10 , Screen.width/10);

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnMouseDown()
	{
		isclicked = true;
		// Both positions start at the press point so a release with no movement gives zero swipe.
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;
	}
	void OnMouseUp()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
	}
}
