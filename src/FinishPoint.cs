/*
 * Marks the level finished when the ball enters and logs one Firebase level-up event. A short time
 * later it raises saved progress to levelToOpen.
 */
using UnityEngine;
using Firebase.Analytics;

public class FinishPoint : MonoBehaviour {
	bool startCounting;
	float time;
	public int levelToOpen;
	int currentLevel;
	bool isEventDone;

	// Use this for initialization
	void Start () {
		startCounting = false;
		// levelToOpen is the next level, so the one just played is one less; for example, 5 gives
		// 4.
		currentLevel = levelToOpen - 1;
		isEventDone = false;
		PlayerPrefs.SetInt("FinishReached", 0);
	}
	void FixedUpdate () {
		if(startCounting){
			// Adds 0.02 per physics step. Once the total passes 0.1, progress is written, and the
			// check only ever raises LevelPassed, never lowers it.
			time += 0.02f;
		}
		if(time > 0.1 && PlayerPrefs.GetInt("LevelPassed") < levelToOpen){
			PlayerPrefs.SetInt("LevelPassed", levelToOpen);
		}
	}
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Ball"){
			PlayerPrefs.SetInt("FinishReached", 1);
			startCounting = true;
			// isEventDone stops repeat entries from logging again.
			if(!isEventDone) // if event not done then do it
			{
				FirebaseAnalytics.LogEvent(
				  FirebaseAnalytics.EventLevelUp,
				  new Parameter(FirebaseAnalytics.ParameterLevel, currentLevel));
				isEventDone = true;
			}
		}
	}
	
}
