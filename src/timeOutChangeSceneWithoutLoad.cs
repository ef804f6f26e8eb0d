using UnityEngine;

public class timeOutChangeSceneWithoutLoad : MonoBehaviour {

	float a;
	public float time;
	public string levelToLoad;
	// Use this for initialization
	void Start () {
		a = 0;
		Time.timeScale = 1;
	}
	void FixedUpdate () {
		a += 0.02f;
		if(a > time){
			Application.LoadLevel(levelToLoad);
		}
	}
}
