using UnityEngine;

public class JStickAngle : MonoBehaviour {
	public VirtualJoystick jStick;
	float x, y;
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		x = jStick.InputDirection.z;
		transform.localEulerAngles += new Vector3(Mathf.Clamp(x, -35f, 40f), jStick.InputDirection.x, 0f);
	}
}
