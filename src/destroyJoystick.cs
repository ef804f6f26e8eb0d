using UnityEngine;

public class destroyJoystick : MonoBehaviour {
	
	public bool isThisJS = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("InputOpt") == 1 && isThisJS == true){
			Destroy(gameObject);
		}
		if(PlayerPrefs.GetInt("InputOpt") == 2 && isThisJS == false){
			Destroy(gameObject);
		}
	}
}
