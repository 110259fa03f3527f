using UnityEngine;

/// <summary>
/// Script of the player's truck. Its statics carry the level being played and the driver's pose
/// between scenes.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static int currentlevel = 1;
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static bool gamepause;
}
