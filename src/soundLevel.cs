using UnityEngine;

public class soundLevel : MonoBehaviour {

	AudioSource aud;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource>();
		aud.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
