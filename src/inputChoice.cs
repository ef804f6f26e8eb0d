/*
 * Settings screen that flips the stored control mode between 1 and 2 with one on-screen button.
 * Escape returns to the start menu through the loading scene.
 */
using UnityEngine;

public class inputChoice : MonoBehaviour {
	
	public GUISkin settingSkin;
	
	// Use this for initialization
	void Start () {
		// A stored 0 means the mode was never set, so it defaults to mode 2.
		if(PlayerPrefs.GetInt("InputOpt") == 0){
			PlayerPrefs.SetInt("InputOpt", 2);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			PlayerPrefs.SetString("SceneToLoad", "StartMenu");
			Application.LoadLevel("LoadAScene");
		}
	}
	void OnGUI () {
		GUI.skin = settingSkin;
		
		// Sizes are fractions of the screen: the box covers 80 percent, and the button is 60
		// percent wide at half height.
		GUI.Box(new Rect(0.1f*Screen.width, 0.1f*Screen.height, 0.8f*Screen.width, 0.8f*Screen.height), "Change the control as per your convenient");
		// Mode 1 offers the switch to 2, and mode 2 offers the switch back to 1, so each click
		// flips the stored value.
		if(PlayerPrefs.GetInt("InputOpt") == 1){
			if(GUI.Button(new Rect(0.2f*Screen.width, 0.5f*Screen.height, 0.6f*Screen.width, 0.2f*Screen.height), "Switch controls to Joystick mode"))
			{
				PlayerPrefs.SetInt("InputOpt", 2);
			}
		}
		if(PlayerPrefs.GetInt("InputOpt") == 2){
			if(GUI.Button(new Rect(0.2f*Screen.width, 0.5f*Screen.height, 0.6f*Screen.width, 0.2f*Screen.height), "Switch controls to GUI Buttons mode"))
			{
				PlayerPrefs.SetInt("InputOpt", 1);
			}
		}
	}
}
