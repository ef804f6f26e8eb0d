/*
 * Follows the ball and turns in 90-degree steps on Q and E, or on UI calls, animating 10 degrees
 * per physics step. ang holds the last settled heading. Each move flag is set from one heading and
 * cleared on reaching another; for example, moveZtN runs from 0 to 90.
 */
using UnityEngine;

public class newCamRotator : MonoBehaviour {

	int ang;
	bool moveZtN, moveNtO, moveOtT, moveTtZ, moveNtZ, moveOtN, moveTtO, moveZtT, moving;
	public Transform ball;
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		transform.localPosition = new Vector3(ball.transform.position.x, Mathf.Clamp(ball.transform.position.y, 0, 1000), ball.transform.position.z);
		// Writes the settled heading to CamAngle every frame, not the angle mid-turn.
		PlayerPrefs.SetInt("CamAngle", ang);
		// ChangeCamera 1 is a one-shot request: snap the yaw to ReSpawnAngle, then clear the flag
		// so it applies only once.
		if(PlayerPrefs.GetInt("ChangeCamera") == 1){
			transform.localEulerAngles = new Vector3(0f, PlayerPrefs.GetInt("ReSpawnAngle"), 0f);
			PlayerPrefs.SetInt("ChangeCamera", 0);
		}
		
	}
	
	void FixedUpdate () {
		// Tolerance windows detect arrival. Steps of 10 from multiples of 90 land on the next
		// multiple, and reaching it records ang and clears the flags that end there.
		if(transform.localEulerAngles.y >= 89.9 && transform.localEulerAngles.y <= 90.1){
			ang = 90;
			moveZtN = false;
			moveOtN = false;
		}
		if(transform.localEulerAngles.y >= 179.9 && transform.localEulerAngles.y <= 180.1){
			ang = 180;
			moveNtO = false;
			moveTtO = false;
		}
		if(transform.localEulerAngles.y >= 269.9 && transform.localEulerAngles.y <= 270.1){
			ang = 270;
			moveOtT = false;
			moveZtT = false;
		}
		
		// A heading of 0 also reads as values near 360, because Euler angles wrap.
		if((transform.localEulerAngles.y >= -0.1 && transform.localEulerAngles.y <= 0.1) || transform.localEulerAngles.y >= 359.9){
			ang = 0;
			moveTtZ = false;
			moveNtZ = false;
		}
		// moving is recomputed from the flags, so it drops to false once arrival clears them.
		moving = moveZtN || moveNtO || moveOtT || moveTtZ || moveNtZ || moveOtN || moveTtO || moveZtT;
		
		// For example, from 0, moveZtN adds 10 per step: nine steps reach 90, then the guard stops
		// it and the next step's window clears it.
		if(moveZtN){
			if(transform.localEulerAngles.y != 90){
				transform.localEulerAngles += new Vector3(0,10,0);
			}
		}
		if(moveNtO){
			if(transform.localEulerAngles.y != 180){
				transform.localEulerAngles += new Vector3(0,10,0);
			}
		}
		if(moveOtT){
			if(transform.localEulerAngles.y != 270){
				transform.localEulerAngles += new Vector3(0,10,0);
			}
		}
		// Counting up from 270 reaches 360, which reads back as 0 and is caught by the window near
		// 0 or 360.
		if(moveTtZ){
			if(transform.localEulerAngles.y != 360){
				transform.localEulerAngles += new Vector3(0,10,0);
			}
		}
		if(moveNtZ){
			if(transform.localEulerAngles.y != 0){
				transform.localEulerAngles += new Vector3(0,-10f,0);
			}
		}
		if(moveOtN){
			if(transform.localEulerAngles.y != 90){
				transform.localEulerAngles += new Vector3(0,-10,0);
			}
		}
		if(moveTtO){
			if(transform.localEulerAngles.y != 180){
				transform.localEulerAngles += new Vector3(0,-10,0);
			}
		}
		// From 0, subtracting 10 wraps to 350, and the yaw keeps dropping to 270 in nine steps.
		if(moveZtT){
			if(transform.localEulerAngles.y != 270){
				transform.localEulerAngles += new Vector3(0,-10,0);
			}
		}
		
	}
	
	void Update () {
		if(Input.GetKeyUp(KeyCode.Q)){
			LeftArrowUp();
		}
		if(Input.GetKeyUp(KeyCode.E)){
			RightButtonUp();
		}
	}
	public void LeftArrowUp(){
		// Ignored while paused or mid-turn, so turns never overlap; ang picks which flag to start.
		// moving is set at once, so a second press before the next physics step is also ignored.
		if(Time.timeScale == 1 && !moving){
			if(ang == 0){
				moveZtT = true;
			}
			if(ang == 90){
				moveNtZ = true;
			}
			if(ang == 180){
				moveOtN = true;
			}
			if(ang == 270){
				moveTtO = true;
			}
			moving = true;
		}
	}
	public void RightButtonUp(){
		if(Time.timeScale == 1 && !moving){
			if(ang == 0){
				moveZtN = true;
			}
			if(ang == 90){
				moveNtO = true;
			}
			if(ang == 180){
				moveOtT = true;
			}
			if(ang == 270){
				moveTtZ = true;
			}
			moving = true;
		}
	}
}
