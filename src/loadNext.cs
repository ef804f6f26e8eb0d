using UnityEngine;

public class loadNext : MonoBehaviour {

	float a;
	// Use this for initialization
	void Start () {
		a = 0;
		Time.timeScale = 1;
	}
	void FixedUpdate () {
		a += 0.02f;
		if(a > 0.2){
			Application.LoadLevel(PlayerPrefs.GetString("NextLevel"));
		}
	}
}
