using UnityEngine;

public class destroyLockedBtn : MonoBehaviour {

	public int levelToUnlock;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("LevelPassed") >= levelToUnlock){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.R)){
			
			PlayerPrefs.SetInt("LevelPassed", 0);
		}
	}
}
