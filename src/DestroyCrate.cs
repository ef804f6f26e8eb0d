using UnityEngine;

public class DestroyCrate : MonoBehaviour {

	public GameObject destroiedCrate;
	public GameObject health;
	public bool giveHealth;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter (Collision coll) {
		if(coll.relativeVelocity.magnitude > 2)
		{
			Destroy(gameObject);
			Instantiate(destroiedCrate, transform.position, transform.rotation);
			if(giveHealth){
				Instantiate(health, transform.position, transform.rotation);
			}
		}
		
	}
}
