/*
 * Runs the tutorial in steps: swipe right, then swipe left, then show the control buttons and a
 * third text. Eight counted seconds after that, it marks the tutorial done and loads EndTutorial.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {

	bool swipeLeft,swipeRight, countStart;
	public GameObject swipeLeftHand, swipeRightHand, leftBtn, rightBtn, upBtn, downBtn, text1, text2, text3;
	float countAfterFinish;
	// Use this for initialization
	void Start () {
		print("Hello");
		swipeLeft = false;
		// Starts at the right-swipe step. Each swipe handler acts only during its own step, so
		// calls out of order do nothing.
		swipeRight = true;
		countStart = false;
	}
	void FixedUpdate () {
		if(countStart){
			countAfterFinish += 0.02f;
		}
		// TutorialCompleted 1 makes the start menu send players to level selection afterwards.
		if(countAfterFinish > 8f){
			Application.LoadLevel("EndTutorial");
			PlayerPrefs.SetInt("TutorialCompleted", 1);
		}
	}
	public void swipingRight(){
		if(swipeRight){
			swipeRight = false;
			swipeRightHand.SetActive(false);
			text1.SetActive(false);
			swipeLeft = true;
			swipeLeftHand.SetActive(true);
			text2.SetActive(true);
		}
	}
	public void swipingLeft(){
		if(swipeLeft){
			swipeLeft = false;
			swipeLeftHand.SetActive(false);
			text2.SetActive(false);
			leftBtn.SetActive(true);
			rightBtn.SetActive(true);
			upBtn.SetActive(true);
			downBtn.SetActive(true);
			text3.SetActive(true);
			countStart = true;
		}
	}
}
