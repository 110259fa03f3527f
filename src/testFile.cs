using UnityEngine;

/// <summary>
/// Prints a line every frame; it produces log output only.
/// </summary>
public class testFile : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		print ("this is dana test");
	}
}
