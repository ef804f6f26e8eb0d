/*
 * Keeps this object on the ball after all Update calls, holding its height between 0 and 1000.
 */
using UnityEngine;

public class BallFollower : MonoBehaviour {
	
	public Transform ball;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		transform.localPosition = new Vector3(ball.transform.position.x, Mathf.Clamp(ball.transform.position.y, 0, 1000), ball.transform.position.z);
	}
}
