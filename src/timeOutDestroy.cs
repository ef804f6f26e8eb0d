using UnityEngine;

public class timeOutDestroy : MonoBehaviour {

	float a;
	public float time;
	// Use this for initialization
	void Start () {
		a = 0;
	}
	void FixedUpdate () {
		a += 0.02f;
		if(a > time){
			Destroy(gameObject);
		}
	}
}
