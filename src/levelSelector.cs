/*
 * Level selection screen. Each button handler stores a scene name under SceneToLoad and opens the
 * LoadAScene scene, which then loads the stored name. Escape goes back to the start menu the same
 * way. Start also makes sure the time scale and control mode are usable.
 */
using UnityEngine;

public class levelSelector : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Restores normal speed. newCamRotator accepts turns only when the time scale is exactly
		// 1.
		Time.timeScale = 1;
		// Uses the same default as the settings screen: an unset mode 0 becomes mode 2.
		if(PlayerPrefs.GetInt("InputOpt") == 0){
			PlayerPrefs.SetInt("InputOpt", 2);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Escape routes to StartMenu through the loading scene, just like the level buttons.
		if(Input.GetKeyDown(KeyCode.Escape)){
			PlayerPrefs.SetString("SceneToLoad", "StartMenu");
			Application.LoadLevel("LoadAScene");
		}
	}
	
	/// <summary>
	/// Level 1's scene is named FirstLevel, while every later handler uses LevelN; for example,
	/// LoadLevel7 stores Level7. Writing SceneToLoad before loading matters because the loading
	/// scene reads it on its first Update.
	/// </summary>
	public void LoadLevel1(){
		PlayerPrefs.SetString("SceneToLoad", "FirstLevel");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel2(){
		PlayerPrefs.SetString("SceneToLoad", "Level2");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel3(){
		PlayerPrefs.SetString("SceneToLoad", "Level3");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel4(){
		PlayerPrefs.SetString("SceneToLoad", "Level4");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel5(){
		PlayerPrefs.SetString("SceneToLoad", "Level5");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel6(){
		PlayerPrefs.SetString("SceneToLoad", "Level6");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel7(){
		PlayerPrefs.SetString("SceneToLoad", "Level7");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel8(){
		PlayerPrefs.SetString("SceneToLoad", "Level8");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel9(){
		PlayerPrefs.SetString("SceneToLoad", "Level9");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel10(){
		PlayerPrefs.SetString("SceneToLoad", "Level10");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel11(){
		PlayerPrefs.SetString("SceneToLoad", "Level11");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel12(){
		PlayerPrefs.SetString("SceneToLoad", "Level12");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel13(){
		PlayerPrefs.SetString("SceneToLoad", "Level13");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel14(){
		PlayerPrefs.SetString("SceneToLoad", "Level14");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel15(){
		PlayerPrefs.SetString("SceneToLoad", "Level15");
		Application.LoadLevel("LoadAScene");
	}
	/// <summary>
	/// Levels 16 and up use the same pattern. Their buttons are separate from the chapter objects
	/// chosen in ChapterActive.
	/// </summary>
	public void LoadLevel16(){
		PlayerPrefs.SetString("SceneToLoad", "Level16");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel17(){
		PlayerPrefs.SetString("SceneToLoad", "Level17");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel18(){
		PlayerPrefs.SetString("SceneToLoad", "Level18");
		Application.LoadLevel("LoadAScene");
	}
	public void LoadLevel19(){
		PlayerPrefs.SetString("SceneToLoad", "Level19");
		Application.LoadLevel("LoadAScene");
	}
	/// <summary>
	/// Routes to a placeholder scene named WorkInProgress by the same stored-name path.
	/// </summary>
	public void WorkInProgress(){
		PlayerPrefs.SetString("SceneToLoad", "WorkInProgress");
		Application.LoadLevel("LoadAScene");
	}
}
