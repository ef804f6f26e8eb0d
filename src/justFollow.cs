using UnityEngine;

public class justFollow : MonoBehaviour {

	public Transform target;
	public bool followY = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(followY){
			transform.localPosition = new Vector3(target.transform.position.x, Mathf.Clamp(target.transform.position.y, 0, 1000), target.transform.position.z);
		}
		if(!followY){
			transform.localPosition = new Vector3(target.transform.position.x, 0, target.transform.position.z);
		}
	}
}
