/*
 * Each physics step, copies the target's world position and only its yaw onto this object, keeping
 * it level.
 */
using UnityEngine;

public class SubFollower : MonoBehaviour {
	
	public Transform ballF;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.localPosition = new Vector3(ballF.transform.position.x, ballF.transform.position.y, ballF.transform.position.z);
		transform.localEulerAngles = new Vector3(0f, ballF.transform.localEulerAngles.y, 0f);
	}
}
