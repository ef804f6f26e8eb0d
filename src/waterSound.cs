/*
 * Plays its audio source whenever the ball enters this trigger.
 */
using UnityEngine;

public class waterSound : MonoBehaviour {

	AudioSource aud;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag =="Ball"){
			aud.Play();
		}
	}
}
