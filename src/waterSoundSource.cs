/*
 * Plays a splash while PlayerPrefs playWater is 1, then clears the request after about one second
 * of physics steps. Volume is set from the ball's vertical speed.
 */
using UnityEngine;

public class waterSoundSource : MonoBehaviour {
	
	AudioSource aud;
	bool fell;
	float time;
	public Rigidbody ball;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("playWater", 0);
		aud = GetComponent<AudioSource>();
		time = 0;
		fell = false;
	}
	void FixedUpdate () {
		if(PlayerPrefs.GetInt("playWater") == 1)
		{
			// The isPlaying check stops the clip from restarting while it runs.
			if(!aud.isPlaying)
			{
				aud.Play();
				fell = true;
			}
		}
		if(fell)
		{
			time += 0.02f;
		}
		if(time > 1){
			PlayerPrefs.SetInt("playWater",0);
			time = 0;
			fell = false;
		}
		// Falling faster than 3 gives full volume, and slower gives 0.1; exactly -3 changes
		// neither.
		if(ball.velocity.y > -3){
			aud.volume = 0.1f;
		}
		if(ball.velocity.y < -3){
			aud.volume = 1;
		}
		print(ball.velocity.y);
	}
}
