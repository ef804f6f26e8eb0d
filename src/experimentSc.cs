using UnityEngine;

public class experimentSc : MonoBehaviour {

	public GameObject obj;
	// Use this for initialization
	void Start () {
		obj.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
