/*
 * Draws a touch steering wheel and publishes its rotation in the static wheelAngle. Update either
 * waits for a touch to begin inside the wheel rect and remembers that finger, or, while the wheel
 * is held, turns it by the change in the finger's angle around the centre, clamped to ±400
 * degrees. After release the angle returns to zero at 220 degrees per second, and OnGUI draws the
 * texture rotated by it.
 */
using UnityEngine;

public class steerworking : MonoBehaviour 
{
	public Texture2D wheelTexture;
	public static float wheelAngle;
	private bool wheelBeingHeld;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	private Vector2 touchPosition;
	private float maximumAngle = 400;
	public float wheelSize = 128;
	public Vector2 deltaPivot = Vector2.zero;
	private float wheelFreeSpeed = 220.0f;
	private int touchId = -1;
	
	void Start () 
	{
		wheelBeingHeld = false;
		wheelPosition = new Rect(Screen.width / 17, Screen.height / 1.75f, Screen.width / 4.5f, Screen.width / 4.5f);
		// wheelPosition uses GUI coordinates with y pointing down, while touches have y pointing
		// up, so the centre's y is flipped with Screen.height - y; the hit test below flips touch
		// y the same way.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle= 0;
	}
	
	public float GetAngle()
	{
		return wheelAngle;
	}
	
	void Update () 
	{
		Input.multiTouchEnabled = true;
		if(wheelBeingHeld)
		{	
			foreach(Touch t in Input.touches)
			{	if(t.fingerId == touchId)
				{	touchPosition = t.position;
					if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
					{	
						wheelBeingHeld = false;
					}
				}
			}
			// Vector2.Angle is unsigned, 0 to 180 from straight up, so the side of the centre
			// picks the sign: moving from the top to the right edge gives 90 - 0 = 90, and
			// wheelAngle drops by 90. Within 20 px of the centre the angle is unstable, so those
			// changes are ignored.
			float _wheelAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			if(Vector2.Distance(touchPosition,wheelCenter) > 20)
			{
				if(touchPosition.x > wheelCenter.x)
				{
					wheelAngle-=(_wheelAngle - wheelTempAngle);
				}
				else
				{
					wheelAngle+=(_wheelAngle - wheelTempAngle);
				}
			}
			if(wheelAngle > maximumAngle)
			{
				wheelAngle = maximumAngle;
			}
			else if(wheelAngle < -maximumAngle)
			{
				wheelAngle = -maximumAngle;
			}
			wheelTempAngle = _wheelAngle;
		}
		else
		{
			foreach(Touch t in Input.touches)
			{
				if(t.phase == TouchPhase.Began)
				{
					if(wheelPosition.Contains(new Vector2(t.position.x, Screen.height - t.position.y)))
					{
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up, t.position - wheelCenter);
						touchId = t.fingerId;
					}
				}
			}
			if(!Mathf.Approximately(0.0f, wheelAngle))
			{
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				// Snapping to 0 when the step exceeds what is left keeps the angle from
				// overshooting zero.
				if(Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0.0f;
				}
				else if(wheelAngle > 0.0f)
				{
					wheelAngle -= deltaAngle;
				}
				else
				{
					wheelAngle += deltaAngle;
				}
			}				
		}

	}
	
	void OnGUI()
	{	if(multitouch.controls.activeInHierarchy && multitouch.bDraw){
			Matrix4x4 rotationBackup = GUI.matrix;
			GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
			GUI.DrawTexture(wheelPosition, wheelTexture);
			// Restoring the matrix keeps the rotation off any later GUI drawing.
			GUI.matrix = rotationBackup;
		}
	}
	
	
}
