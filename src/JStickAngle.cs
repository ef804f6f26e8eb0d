/*
 * Tilts and turns this object from joystick input each frame.
 */
using UnityEngine;

public class JStickAngle : MonoBehaviour {
	public VirtualJoystick jStick;
	float x, y;
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		x = transform.localEulerAngles.x + jStick.InputDirection.z;
		// Euler x reads 0 to 360, so 350 becomes -10 and the -35 to 40 clamp then holds.
		if(x > 180) x -= 360;
		transform.localEulerAngles = new Vector3(Mathf.Clamp(x, -35f, 40f), transform.localEulerAngles.y + jStick.InputDirection.x, transform.localEulerAngles.z);
	}
}
