using UnityEngine;

public class lookAtObject : MonoBehaviour {

	public Transform objectToLook;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(objectToLook);
	}
}
