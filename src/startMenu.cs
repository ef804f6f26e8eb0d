/*
 * Start menu handlers. The play button goes to the tutorial loader until TutorialCompleted is 1,
 * then to level selection. Settings goes through the loading scene as well, and Escape quits.
 */
using UnityEngine;

public class startMenu : MonoBehaviour {

	public void LoadLevelSelector(){
		// A value other than 0 or 1 matches neither branch and does nothing.
		if(PlayerPrefs.GetInt("TutorialCompleted") == 0){
			PlayerPrefs.SetString("SceneToLoad", "LoadTutorial");
			Application.LoadLevel("LoadAScene");
		}
		if(PlayerPrefs.GetInt("TutorialCompleted") == 1){
			PlayerPrefs.SetString("SceneToLoad", "LevelSelector");
			Application.LoadLevel("LoadAScene");
		}
	}
	public void LoadSettings(){
		PlayerPrefs.SetString("SceneToLoad", "Settings");
		Application.LoadLevel("LoadAScene");
	}
	public void QuitGame(){
		Application.Quit();
	}
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			QuitGame();
		}
	}
}
