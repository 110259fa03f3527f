/*
 * Moves the camera after the player and draws an elapsed-time clock. FixedUpdate eases the camera
 * offset toward one of two fixed heights, lerps the camera toward the target position found on the
 * previous step, and turns it toward the player. A third view copies the driver pose published as
 * JControlledCar statics. Start slows the follow rate to 1.2 for five seconds through the wait
 * coroutine, which then restores 6.
 */
using UnityEngine;
using System.Collections;

public class smooth : MonoBehaviour 
{
		
	public Transform player;
	public Vector3 relCameraPos;
	public float smooth1 = 6f;
	private float relCameraPosMag;
	private Vector3 newPos;
	int camviewvalue;
	Vector3 camview1;
	Vector3 driverposition;
	Quaternion driverot;
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int countDownSeconds = 0;
	string text;
	public Font myFont;

	public static bool isnotReset=true;

	// Use this for initialization
	void Start () 
	{
		camviewvalue = 1;
		StartCoroutine(wait(5f));
		ResetTimer();
	}

	IEnumerator wait(float sec){
		smooth1 = 1.2f;
		yield return new WaitForSeconds(sec);
		smooth1 = 6f;
	}
	
	void FixedUpdate ()
	{
		driverposition = JControlledCar.drivepos;
		driverot = JControlledCar.driverrotation;
		if(camviewvalue == 1)
		{
			camview1 = new Vector3(5f,16f,45f);
			// Lerp factors are per-step fractions: at smooth1 = 6 and a 0.02 s step, the camera
			// covers 12% of its remaining gap each call, while the offset moves 1%.
			relCameraPos = Vector3.Lerp(relCameraPos,camview1,0.5f*Time.deltaTime);
			transform.position = Vector3.Lerp(transform.position, newPos, smooth1*Time.deltaTime);
			SmoothLookAt();
		}
		else if(camviewvalue == 2)
		{
			camview1 = new Vector3(5f,32f,45f);
			relCameraPos = Vector3.Lerp(relCameraPos,camview1,0.5f*Time.deltaTime);
			transform.position = Vector3.Lerp(transform.position, newPos, smooth1*Time.deltaTime);
			SmoothLookAt();
		}
		else
		{
			camview1 = driverposition;
			transform.position = driverposition;
			transform.rotation = driverot;
		}
		
		Vector3 testPosition = this.player.position + relCameraPos;
		Vector3 eyePos = this.player.position + Vector3.up * relCameraPosMag;
		Vector3[] checkPoints = new Vector3[5];
		checkPoints[0] = testPosition;
		checkPoints[1] = Vector3.Lerp(testPosition, eyePos, 0.25f);
		checkPoints[2] = Vector3.Lerp(testPosition, eyePos, 0.5f);
		checkPoints[3] = Vector3.Lerp(testPosition, eyePos, 0.75f);
		checkPoints[4] = eyePos;
		
		for(int i=0; i< checkPoints.Length; i++)
		{
			if(ViewingPosCheck(checkPoints[i]))
				break;
		}
	}
	
	bool ViewingPosCheck(Vector3 checkPos)
	{
		newPos = checkPos;
		return true;
	}
	
	void SmoothLookAt()
	{
		Vector3 relPlayerPosition = this.player.position - transform.position;
		Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
		transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth1*Time.deltaTime);
	}	
	
	void OnGUI()
	{
		GUIStyle myStyle = new GUIStyle();
		myStyle.font = myFont;
		myStyle.normal.textColor = Color.white;
		myStyle.fontSize = 20;
	
		float t = Time.time - startTime;
		restSeconds = countDownSeconds - t;
		if ( restSeconds == 60)
		{
			print ("One Minute Left");
		}
		
		// With countDownSeconds at 0, restSeconds is minus the elapsed time, and Abs turns it into
		// a count-up. For 75.3 s, ceil(-75.3) = -75, -75 % 60 = -15 and -75 / 60 = -1, which shows
		// as 01:15.
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		displaySeconds = System.Math.Abs(roundedRestSeconds % 60);
		displayMinutes = System.Math.Abs(roundedRestSeconds / 60);
		
		text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		GUI.Label(new Rect(Screen.width/2 - 100, Screen.height/20, 100, 50), text, myStyle);
	}
	
	
	public static void ResetTimer()
	{
		// Static so other scripts can restart the clock; OnGUI measures from this moment.
		startTime = Time.time;
	}
	





}
