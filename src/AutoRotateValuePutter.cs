/*
 * While a Ball-tagged collider stays in this trigger, writes angle to the shared PointToAngle
 * preference every physics step.
 */
using UnityEngine;

public class AutoRotateValuePutter : MonoBehaviour {

	public float angle;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Ball")
		{
			PlayerPrefs.SetFloat ("PointToAngle", angle);
		}
	}
}
