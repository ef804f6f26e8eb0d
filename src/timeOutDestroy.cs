/*
 * Destroys its object once counted physics steps, 0.02 each, exceed time.
 */
using UnityEngine;

public class timeOutDestroy : MonoBehaviour {

	float elapsed;
	public float time;
	// Use this for initialization
	void Start () {
		elapsed = 0;
	}
	void FixedUpdate () {
		elapsed += 0.02f;
		if(elapsed > time){
			Destroy(gameObject);
		}
	}
}
