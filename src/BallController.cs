/*
 * Drives the player ball. Button or WASD presses set direction flags, and FixedUpdate turns them
 * into forces mapped through the CamAngle preference, then caps horizontal speed. Falling below y
 * 0 or touching a Danger trigger starts a three-second damaged phase that ends in Respawn, which
 * costs one health point; Health pickups restore one, up to five. Update mirrors health onto five
 * icons, handles pause and game over, and shows the finish menu once the FinishReached preference
 * becomes 1. Start records the spawn point and the next level name in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BallController : MonoBehaviour {

	Rigidbody ball;
	float ballSpeed = 8;
	/// <summary>
	/// Cap on X and Z speed, applied every physics step; vertical velocity is left out of this cap.
	/// </summary>
	float speedLimit = 7;
	bool damaged;
	/// <summary>
	/// Seconds since the damaged phase began, counted in FixedUpdate.
	/// </summary>
	float damagedTime;
	public GameObject destroyedBall;
	bool paused;
	public GameObject pauseMenu;
	public GameObject waterSound;
	public GameObject h1;
	public GameObject h2;
	public GameObject h3;
	public GameObject h4;
	public GameObject h5;
	public GameObject leftBtn;
	public GameObject rightBtn;
	public GameObject upBtn;
	public GameObject dnBtn;
	public GameObject finishMenu;
	int health = 5;
	bool upButton;
	bool downButton;
	bool leftButton;
	bool rightButton;
	/// <summary>
	/// Only 0, 90, 180 and 270 produce movement; any other value leaves every force branch idle.
	/// </summary>
	int cameraAng;
	public Transform yCamera;
	bool finishPtReached;
	public string nextLevel;
	public GameObject firstTimeLevelName;

	// Use this for initialization
	void Start () {
		ball = GetComponent<Rigidbody> ();
		damaged = false;
		// Spawn point and camera yaw that Respawn restores.
		PlayerPrefs.SetFloat ("ResXPos", transform.position.x);
		PlayerPrefs.SetFloat ("ResYPos", transform.position.y);
		PlayerPrefs.SetFloat ("ResZPos", transform.position.z);
		PlayerPrefs.SetInt ("AngleToSpawn", 0);
		paused = false;
		health = 5;
		finishPtReached = false;
		PlayerPrefs.SetString ("NextLevel", nextLevel);
		// GetInt returns 0 for a key never set, so the level name shows only on the first load of
		// this level and the key is then set to 1.
		if (PlayerPrefs.GetInt ("ft" + Application.loadedLevelName) == 1) {
			firstTimeLevelName.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("ft" + Application.loadedLevelName) == 0) {
			PlayerPrefs.SetInt ("ft" + Application.loadedLevelName, 1);
			firstTimeLevelName.SetActive (true);
		}
		// Cleared so a 1 left by an earlier level does not open the finish menu at once.
		PlayerPrefs.SetInt ("FinishReached", 0);

	}
	
	// Update is called once per frame
	void Update () {

		cameraAng = PlayerPrefs.GetInt ("CamAngle");

		if (!paused) {
			if (Input.GetKeyDown (KeyCode.Escape) && !finishPtReached) {
				paused = true;
				pauseMenu.SetActive (true);
					//pause the game
			}
		}
		// timeScale is set every frame from paused, so ContinueBtn only needs to clear the flag.
		if (paused) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
			
		// Hides icons above health and reshows them on pickup; for example, health 3 hides h5 and
		// h4 and keeps h3 shown.
		if (health < 5) {
			if (h5.activeSelf) {
				h5.SetActive (false);
			}
		}
		if (health < 4) {
			if (h4.activeSelf) {
				h4.SetActive (false);
			}
		}
		if (health < 3) {
			if (h3.activeSelf) {
				h3.SetActive (false);
			}
		}
		if (health < 2) {
			if (h2.activeSelf) {
				h2.SetActive (false);
			}
		}
		if (health < 1) {
			if (h1.activeSelf) {
				h1.SetActive (false);
			}
		}
		if (health == 2) {
			if (!h2.activeSelf) {
				h2.SetActive (true);
			}
		}
		if (health == 3) {
			if (!h3.activeSelf) {
				h3.SetActive (true);
			}
		}
		if (health == 4) {
			if (!h4.activeSelf) {
				h4.SetActive (true);
			}
		}
		if (health == 5) {
			if (!h5.activeSelf) {
				h5.SetActive (true);
			}
		}

		if (health <= 0) {
			Application.LoadLevel ("gameOver");
		}

		if (Input.GetKeyDown (KeyCode.P)) {
			ScreenCapture.CaptureScreenshot ("Screenshot.png");
		}

		// Keys call the same press and release handlers as the on-screen buttons, so both inputs
		// share the four flags.
		if (Input.GetKeyDown (KeyCode.W)) {
			UpButtonStay ();
		}
		if (Input.GetKeyUp (KeyCode.W)) {
			UpButtonEscape ();
		}
		if (Input.GetKeyDown (KeyCode.S)) {
			DownButtonStay ();
		}
		if (Input.GetKeyUp (KeyCode.S)) {
			DownButtonEscape ();
		}
		if (Input.GetKeyDown (KeyCode.A)) {
			LeftButtonStay ();
		}
		if (Input.GetKeyUp (KeyCode.A)) {
			LeftButtonEscape ();
		}
		if (Input.GetKeyDown (KeyCode.D)) {
			RightButtonStay ();
		}
		if (Input.GetKeyUp (KeyCode.D)) {
			RightButtonEscape ();
		}

		// Hides health icons and controls and shows the finish menu; finishPtReached also blocks
		// pausing from then on.
		if (PlayerPrefs.GetInt ("FinishReached") == 1) {
			finishPtReached = true;
			h5.SetActive (false);
			h4.SetActive (false);
			h3.SetActive (false);
			h2.SetActive (false);
			h1.SetActive (false);
			leftBtn.SetActive (false);
			rightBtn.SetActive (false);
			upBtn.SetActive (false);
			dnBtn.SetActive (false);
			finishMenu.SetActive (true);
		}
	}

	void FixedUpdate ()
	{
			
		// Each camera angle remaps screen directions to world axes; for example, at 90 up pushes
		// +X and left pushes +Z.
		if (upButton && cameraAng == 0) {
			ball.AddForce (0, 0, ballSpeed);
		}

		if (downButton && cameraAng == 0) {
			ball.AddForce (0, 0, -ballSpeed);
		}
		if (leftButton && cameraAng == 0) {
			ball.AddForce (-ballSpeed, 0, 0);
		}
		if (rightButton && cameraAng == 0) {
			ball.AddForce (ballSpeed, 0, 0);
		}
		if (upButton && cameraAng == 90) {
			ball.AddForce (ballSpeed, 0, 0);
		}

		if (downButton && cameraAng == 90) {
			ball.AddForce (-ballSpeed, 0, 0);
		}
		if (leftButton && cameraAng == 90) {
			ball.AddForce (0, 0,  ballSpeed);
		}
		if (rightButton && cameraAng == 90) {
			ball.AddForce (0, 0, -ballSpeed);
		}
		if (upButton && cameraAng == 180) {
			ball.AddForce (0,0, -ballSpeed);
		}

		if (downButton && cameraAng == 180) {
			ball.AddForce (0, 0, ballSpeed);
		}
		if (leftButton && cameraAng == 180) {
			ball.AddForce (ballSpeed, 0, 0);
		}
		if (rightButton && cameraAng == 180) {
			ball.AddForce (-ballSpeed, 0, 0);
		}
		if (upButton && cameraAng == 270) {
			ball.AddForce (-ballSpeed, 0, 0);
		}

		if (downButton && cameraAng == 270) {
			ball.AddForce (ballSpeed, 0, 0);
		}
		if (leftButton && cameraAng == 270) {
			ball.AddForce (0, 0, -ballSpeed);
		}
		if (rightButton && cameraAng == 270) {
			ball.AddForce (0, 0, ballSpeed);
		}

		ball.velocity = new Vector3 (Mathf.Clamp (ball.velocity.x, -speedLimit, speedLimit), ball.velocity.y, Mathf.Clamp (ball.velocity.z, -speedLimit, speedLimit));

		// Adds 0.02 per step, Unity's default fixed timestep, so the check against 3 fires after
		// about 150 steps.
		damagedTime = damagedTime + 0.02f;

		// While damaged, the ball is held still above ground or sinks slowly below it until
		// Respawn.
		if (damaged) {
			if (transform.position.y > 0) {
				ball.velocity = new Vector3 (0, 0, 0);
			}
		}

		if (damaged) {
			if (transform.position.y < 0) {
				ball.velocity = new Vector3 (0, -0.6f, 0);
			}
		}

		if (damagedTime > 3 && damaged) {
			Respawn ();
		}

		// A fall below y 0 starts the same damaged phase as a hazard, once, without the shrink and
		// debris.
		if (transform.position.y < 0) {
			if (!damaged) {
				damaged = true;
				damagedTime = 0;
				PlayerPrefs.SetInt ("playWater", 1);
			}
		}

	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Danger")
		{
			if(!damaged)
			{
				damaged = true;
				damagedTime = 0;
				// Shrinks the ball and spawns the broken-ball prefab in its place; Respawn
				// restores scale 1.
				transform.localScale = new Vector3 (0.05f,0.05f,0.05f);
				Instantiate (destroyedBall, transform.position, transform.rotation);
			}
		}

		if(other.gameObject.tag == "Health")
		{
			Destroy (other.gameObject);
			// Health is capped at 5; the pickup is consumed even at full health.
			if (health < 5) {
				health = health + 1;
			}
		}


	}

	void Respawn ()
	{
		damaged = false;
		transform.localPosition = new Vector3 (PlayerPrefs.GetFloat ("ResXPos"), PlayerPrefs.GetFloat ("ResYPos"), PlayerPrefs.GetFloat ("ResZPos"));
		transform.localScale = new Vector3 (1, 1, 1);
		// Turns the camera pivot's yaw to the AngleToSpawn preference.
		yCamera.transform.localEulerAngles = new Vector3(yCamera.transform.localEulerAngles.x, PlayerPrefs.GetInt("AngleToSpawn"), yCamera.transform.localEulerAngles.z);
		ball.velocity = new Vector3 (0, 0, 0);
		// Every respawn costs one point; Update loads gameOver when health reaches 0.
		health = health - 1;
	}


	public void Restart ()
	{
		// Points NextLevel back at this scene so the loader scene reloads it.
		PlayerPrefs.SetString ("NextLevel", Application.loadedLevelName);
		Application.LoadLevel ("LoadNextAdDestroy");
	}

	public void NextLevel ()
	{
		Application.LoadLevel ("LoadNextAd");
	}

	public void ContinueBtn ()
	{
		paused = false;
		pauseMenu.SetActive (false);
	}

	public void MainMenuBtn ()
	{
		// Restored here because the new scene would otherwise load with time stopped by the pause.
		Time.timeScale = 1;
		PlayerPrefs.SetString ("SceneToLoad","loadMenu");
		Application.LoadLevel ("LoadAScene");
	}

	/// <summary>
	/// Stay and Escape pairs are called on press and release; FixedUpdate applies force while a
	/// flag is true.
	/// </summary>
	public void UpButtonStay ()
	{
		upButton = true;
	}

	public void UpButtonEscape ()
	{
		upButton = false;
	}

	public void DownButtonStay ()
	{
		downButton = true;
	}

	public void DownButtonEscape ()
	{
		downButton = false;
	}

	public void RightButtonStay ()
	{
		rightButton = true;
	}

	public void RightButtonEscape ()
	{
		rightButton = false;
	}

	public void LeftButtonStay ()
	{
		leftButton = true;
	}

	public void LeftButtonEscape ()
	{
		leftButton = false;
	}

}
