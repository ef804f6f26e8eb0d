using UnityEngine;

public class introScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("FirstTime") == 0){
			PlayerPrefs.SetInt("FirstTime", 1);
			PlayerPrefs.SetFloat("GameVolume", 1);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
