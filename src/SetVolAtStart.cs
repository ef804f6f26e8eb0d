using UnityEngine;

public class SetVolAtStart : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		AudioListener.volume = PlayerPrefs.GetFloat("GameVolume");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
