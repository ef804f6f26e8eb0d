/*
 * Loads levelToLoad directly, without the loading scene, once counted 0.02 physics steps exceed
 * time. The time scale is reset to 1 first.
 */
using UnityEngine;

public class timeOutChangeSceneWithoutLoad : MonoBehaviour {

	float elapsed;
	public float time;
	public string levelToLoad;
	// Use this for initialization
	void Start () {
		elapsed = 0;
		Time.timeScale = 1;
	}
	void FixedUpdate () {
		elapsed += 0.02f;
		if(elapsed > time){
			Application.LoadLevel(levelToLoad);
		}
	}
}
