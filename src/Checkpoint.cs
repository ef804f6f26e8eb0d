/*
 * When the ball enters this trigger, saves the ball's position and the configured yaw to
 * PlayerPrefs, then destroys the checkpoint so it can fire only once.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour {
	public int yAngle;
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Ball"){
			PlayerPrefs.SetFloat("ResXPos", other.transform.position.x);
			PlayerPrefs.SetFloat("ResYPos", other.transform.position.y);
			PlayerPrefs.SetFloat("ResZPos", other.transform.position.z);
			PlayerPrefs.SetInt("AngleToSpawn", yAngle);
			Destroy(gameObject);
		}
	}
	
}
