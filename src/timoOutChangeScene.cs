using UnityEngine;

public class timoOutChangeScene : MonoBehaviour {

	float a;
	public float time;
	public string levelToLoad;
	// Use this for initialization
	void Start () {
		a = 0;
	}
	void FixedUpdate () {
		a += 0.02f;
		if(a > time){
			PlayerPrefs.SetString("SceneToLoad", levelToLoad);
			Application.LoadLevel("LoadAScene");
		}
	}
}
