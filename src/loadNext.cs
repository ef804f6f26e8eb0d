/*
 * After a bit over 0.2 of counted physics steps at normal time, loads the scene saved under
 * NextLevel.
 */
using UnityEngine;

public class loadNext : MonoBehaviour {

	float elapsed;
	// Use this for initialization
	void Start () {
		elapsed = 0;
		Time.timeScale = 1;
	}
	void FixedUpdate () {
		elapsed += 0.02f;
		if(elapsed > 0.2){
			Application.LoadLevel(PlayerPrefs.GetString("NextLevel"));
		}
	}
}
