using UnityEngine;

public class dragUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

}
