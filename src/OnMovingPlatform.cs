/*
 * Parents the ball to this platform while they touch, so it rides along, and unparents it when
 * they separate.
 */
using UnityEngine;

public class OnMovingPlatform : MonoBehaviour {
	
	void OnCollisionStay (Collision other) {
		if(other.transform.tag == "Ball")
		{
			other.transform.parent = transform;
		}
	}
	
	void OnCollisionExit (Collision other) {
		if(other.transform.tag == "Ball")
		{
			other.transform.parent = null;
		}
	}
}
