using UnityEngine;

public class loadAScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		Application.LoadLevel(PlayerPrefs.GetString("SceneToLoad"));
	}
}
