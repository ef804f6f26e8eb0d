using UnityEngine;

public class escapeToLoadScene : MonoBehaviour {
	public string levelToLoad;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			LoadNewScene();
		}
	}
	public void LoadNewScene(){
		Application.LoadLevel(levelToLoad);
	}
}
