/*
 * Moves this object to a random x and z within the given ranges at intervals, keeping its height.
 */
using UnityEngine;

public class thunderstorm : MonoBehaviour {

	public float minimumX;
	public float maximumX;
	public float minimumZ;
	public float maximumZ;
	float lightningFreqCount;
	public float lightFreq = 3.0f;
	// Use this for initialization
	void Start () {
		lightningFreqCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Counts 0.02 per frame rather than real time. With lightFreq 3 it jumps after about 150
		// frames, so the period depends on frame rate.
		lightningFreqCount += 0.02f;
		if(lightningFreqCount > lightFreq){
			lightningFreqCount = 0;
			transform.position = new Vector3(Random.Range(minimumX, maximumX), transform.position.y, Random.Range(minimumZ, maximumZ));
		}
	}
}
