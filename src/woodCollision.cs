using UnityEngine;

public class woodCollision : MonoBehaviour {

	AudioSource aud;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter (Collision other) {
		if(other.relativeVelocity.magnitude > 2){
			aud.Play();
		}
	}
}
