/*
 * After time passes in 0.02 physics steps, routes to levelToLoad through the loading scene. Unlike
 * the direct variant, it leaves the time scale unchanged.
 */
using UnityEngine;

public class timoOutChangeScene : MonoBehaviour {

	float elapsed;
	public float time;
	public string levelToLoad;
	// Use this for initialization
	void Start () {
		elapsed = 0;
	}
	void FixedUpdate () {
		elapsed += 0.02f;
		if(elapsed > time){
			PlayerPrefs.SetString("SceneToLoad", levelToLoad);
			Application.LoadLevel("LoadAScene");
		}
	}
}
