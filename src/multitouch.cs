using UnityEngine;

/// <summary>
/// Script of a level's touch-controls object. The steering wheel is drawn only while this object
/// is active and bDraw is set.
/// </summary>
public class multitouch : MonoBehaviour
{
	public static GameObject controls;
	public static bool bDraw;

	void Awake ()
	{
		controls = gameObject;
		bDraw = true;
	}
}
