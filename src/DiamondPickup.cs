/*
 * A collectible whose collected state is stored in PlayerPrefs under its own key. The ball
 * touching it adds one to TotalDiamond and marks the key.
 */
using UnityEngine;

public class DiamondPickup : MonoBehaviour {

	public GameObject pickupSound;
	public string diamond = "Diamond1";
	// Use this for initialization
	void Start () {
		// Already collected in an earlier session, so it is removed at load.
		if(PlayerPrefs.GetInt(diamond) == 1){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// After a pickup, removal happens here in the next Update, not in the trigger itself.
		if(PlayerPrefs.GetInt(diamond) == 1){
			Destroy(gameObject);
		}
	}
	
	 void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Ball"){
			PlayerPrefs.SetInt("TotalDiamond", (PlayerPrefs.GetInt("TotalDiamond") + 1));
			Instantiate(pickupSound, other.transform.position, transform.rotation);
			PlayerPrefs.SetInt(diamond, 1);
			
		}
	}
}
