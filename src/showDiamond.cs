using UnityEngine;

public class showDiamond : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GetComponent<UnityEngine.UI.Text> ().text = "Diamond Collected: " + PlayerPrefs.GetInt("TotalDiamond") + "/100";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
