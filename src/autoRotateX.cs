/*
 * Steps this object's local X rotation by one degree per frame toward the PointToAngle preference
 * until its X Euler angle is within one degree of it; Start resets that target to 1.
 */
using UnityEngine;

public class autoRotateX : MonoBehaviour {

	float lookAtAngle;
	float lookAtAngleX;
	float leftLimit;
	float rightLimit;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetFloat ("PointToAngle", 1);
	}
	
	// Update is called once per frame
	void Update () {

		lookAtAngle = PlayerPrefs.GetFloat ("PointToAngle");

		leftLimit = lookAtAngle - 1;
		rightLimit = lookAtAngle + 1;

		if (transform.eulerAngles.x > rightLimit)
		{
			lookAtAngleX = lookAtAngleX - 1;
		}
		if (transform.eulerAngles.x < leftLimit)
		{
			lookAtAngleX = lookAtAngleX + 1;
		}

		transform.localRotation = Quaternion.Euler (lookAtAngleX, 0, 0);

	}
}
