using UnityEngine;

public class Barrel : MonoBehaviour {
	public GameObject destroyParticle;
	bool isDestroyed;
	// Use this for initialization
	void Start () {
		isDestroyed = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter (Collision other) {
		if(other.gameObject.tag == "Ball" && !isDestroyed){
			isDestroyed = true;
			Instantiate(destroyParticle, transform.position, transform.rotation);
		}
	}
}
