using UnityEngine;
using UnityEngine.UI;

public class SetVolume : MonoBehaviour {
	public Slider mainSld;

	// Use this for initialization
	void Start () {
		
		mainSld.value = PlayerPrefs.GetFloat("GameVolume");
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			PlayerPrefs.SetString("SceneToLoad", "StartMenu");
			Application.LoadLevel("LoadAScene");
		}
	}
	public void OnVolumeChange (float newVolumeValue) {
		PlayerPrefs.SetFloat("GameVolume", newVolumeValue);
	}
	
}
