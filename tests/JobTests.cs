/*
 * Checks the scripts of src one behaviour per test by running them on the engine stubs. Each test
 * builds its objects with the helpers of Scene, then drives frames, key presses, button methods
 * and SendMessage calls for triggers and collisions, and asserts on transforms, active flags,
 * PlayerPrefs values, Time.timeScale and the loaded level name. Frame counts stand in for time at
 * 0.02 s a frame, so a count such as 155 is the wait a script needs before it acts. Input,
 * preferences, time scale and scene are static in the stubs, so each step sees what earlier steps
 * left there, and a key must be pressed before the frames that should read it.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// One test a job of shared/JOBS.md, numbered as there.
public class JobTests : Scene {

	/// <summary>
	/// Held W pushes along the axis CamAngle names: 0 gives +Z, 90 gives +X, 180 gives -Z and 270
	/// gives -X, each reaching 7.16 after 100 frames from rest, while 45, not a quarter turn, gives
	/// no motion.
	/// </summary>
	[Fact]
	public void Job01RollTheBall () {
		BallController b = Ball ();
		b.yCamera.gameObject.SetActive (false);
		Rigidbody body = b.GetComponent<Rigidbody> ();
		Input.Press (KeyCode.W);
		foreach (var (angle, x, z) in new [] { (0, 0, 1), (90, 1, 0), (180, 0, -1), (270, -1, 0), (45, 0, 0) }) {
			PlayerPrefs.SetInt ("CamAngle", angle);
			// One frame runs with the new angle before the reset, so the 100 measured frames all
			// start from rest under it.
			Frames (1);
			body.velocity = Vector3.zero;
			Frames (100);
			Near (new Vector3 (7.16f * x, 0, 7.16f * z), body.velocity);
		}
		Input.Release (KeyCode.W);
		// With CamAngle 90, the left button held pushes toward +Z, and its escape message ends the
		// push, so a zeroed velocity stays zero.
		PlayerPrefs.SetInt ("CamAngle", 90);
		Frames (1);
		body.velocity = Vector3.zero;
		b.gameObject.SendMessage ("LeftButtonStay", null);
		Frames (2);
		Assert.True (body.velocity.z > 0);
		b.gameObject.SendMessage ("LeftButtonEscape", null);
		body.velocity = Vector3.zero;
		Frames (2);
		Near (Vector3.zero, body.velocity);
	}

	/// <summary>
	/// Q turns the pivot by -90 and E or RightButtonUp by +90; after two frames of Q the yaw reads
	/// 350, and within 14 the turn ends at 270 with CamAngle holding the yaw reached. The pivot
	/// takes the ball's X and Z and keeps Y at 0.
	/// </summary>
	[Fact]
	public void Job02TurnTheCamera () {
		newCamRotator cam = With<newCamRotator> ();
		cam.ball = Obj ().transform;
		cam.ball.position = new Vector3 (3, -5, 4);
		Tap (KeyCode.Q);
		Frames (2);
		Assert.Equal (350, cam.transform.localEulerAngles.y);
		Frames (12);
		Assert.Equal (270, cam.transform.localEulerAngles.y);
		Assert.Equal (270, PlayerPrefs.GetInt ("CamAngle"));
		Near (new Vector3 (3, 0, 4), cam.transform.position);
		Tap (KeyCode.E);
		Frames (12);
		Assert.Equal (0, PlayerPrefs.GetInt ("CamAngle"));
		cam.RightButtonUp ();
		Frames (12);
		Assert.Equal (90, cam.transform.localEulerAngles.y);
		Assert.Equal (90, PlayerPrefs.GetInt ("CamAngle"));
		// A press while the time scale is 0 is dropped, not queued: after restoring it and waiting
		// 12 frames the yaw is still 90.
		Time.timeScale = 0;
		cam.LeftArrowUp ();
		Time.timeScale = 1;
		Frames (12);
		Assert.Equal (90, cam.transform.localEulerAngles.y);
		// A press against a turn under way is ignored, not frozen halfway.
		cam.RightButtonUp ();
		Frames (2);
		cam.LeftArrowUp ();
		Frames (12);
		Assert.Equal (180, cam.transform.localEulerAngles.y);
		// A turn to 0 that reads back just under 360 stops there.
		cam.transform.localEulerAngles = new Vector3 (0, 269.99f, 0);
		Frames (1);
		cam.RightButtonUp ();
		Frames (12);
		Assert.Equal (0, PlayerPrefs.GetInt ("CamAngle"));
	}

	/// <summary>
	/// A Danger hit or a fall below y 0 each cost one of h5 to h1 and respawn the ball where it
	/// stood on the first frame, here (1, 2, 3), not where it was hit; the fifth loss loads
	/// gameOver.
	/// </summary>
	[Fact]
	public void Job03DamageRespawnGameOver () {
		BallController b = Ball ();
		GameObject debris = b.destroyedBall.GetComponent<experimentSc> ().obj;
		b.transform.position = new Vector3 (1, 2, 3);
		Frames (1);
		// Set after the first frame, AngleToSpawn 90 still turns yCamera to yaw 90 at the respawn.
		PlayerPrefs.SetInt ("AngleToSpawn", 90);
		b.transform.position = new Vector3 (4, 2, 3);
		b.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Danger"));
		// The hit shrinks the ball to 0.05 at once; 140 frames later the debris is hidden but the
		// ball still waits at (4, 2, 3), and only by frame 155 is it back at the respawn point at
		// scale 1.
		Assert.Equal (0.05f, b.transform.localScale.x);
		Frames (140);
		Assert.False (debris.activeSelf);
		Near (new Vector3 (4, 2, 3), b.transform.position);
		Frames (15);
		Near (new Vector3 (1, 2, 3), b.transform.position);
		Assert.Equal (1, b.transform.localScale.x);
		Assert.Equal (90, b.yCamera.localEulerAngles.y, 0.01f);
		Assert.False (b.h5.activeSelf);
		Assert.True (b.h4.activeSelf);
		b.transform.position = new Vector3 (1, -1, 3);
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("playWater"));
		Frames (155);
		Near (new Vector3 (1, 2, 3), b.transform.position);
		Assert.False (b.h4.activeSelf);
		Assert.True (b.h3.activeSelf);
		// Three more hits after the hit and the fall above make five losses.
		for (int i = 0; i < 3; i++) {
			b.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Danger"));
			Frames (155);
		}
		Assert.Equal ("gameOver", Application.loadedLevelName);
	}

	/// <summary>
	/// Only the ball's collider takes a checkpoint: Danger leaves it active, while the ball hides
	/// it and makes the ball's position then, (5, 1, 6), and the yAngle 180 the next respawn point
	/// and camera yaw.
	/// </summary>
	[Fact]
	public void Job04Checkpoint () {
		BallController b = Ball ();
		Checkpoint point = With<Checkpoint> ();
		point.yAngle = 180;
		Frames (1);
		point.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Danger"));
		Assert.True (point.gameObject.activeSelf);
		b.transform.position = new Vector3 (5, 1, 6);
		point.gameObject.SendMessage ("OnTriggerEnter", b.GetComponent<Collider> ());
		Assert.False (point.gameObject.activeSelf);
		b.transform.position = new Vector3 (5, -1, 9);
		Frames (160);
		Near (new Vector3 (5, 1, 6), b.transform.position);
		Assert.Equal (180, b.yCamera.localEulerAngles.y, 0.01f);
		// The next level's start drops the last level's checkpoint yaw.
		Application.LoadLevel ("Level2");
		b = Ball ();
		Frames (1);
		b.transform.position = new Vector3 (0, -1, 0);
		Frames (160);
		Assert.Equal (0, b.yCamera.localEulerAngles.y, 0.01f);
	}

	/// <summary>
	/// A Health pickup hides itself even at full health, and after a hit it brings h5 back. A crate
	/// hit with relative velocity (0, 1, 1) stays; one hit with (0, 3, 0) is hidden, and the
	/// objects given as destroiedCrate and health read inactive after it. A barrel's first hit
	/// hides its particle object; a second hit leaves it active.
	/// </summary>
	[Fact]
	public void Job05HealthAndCrates () {
		BallController b = Ball ();
		Frames (1);
		Collider pickup = Tagged ("Health");
		b.gameObject.SendMessage ("OnTriggerEnter", pickup);
		Assert.False (pickup.gameObject.activeSelf);
		b.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Danger"));
		Frames (155);
		Assert.False (b.h5.activeSelf);
		b.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Health"));
		Frames (1);
		Assert.True (b.h5.activeSelf);

		DestroyCrate crate = With<DestroyCrate> ();
		crate.destroiedCrate = Prefab (out GameObject broken);
		crate.health = Prefab (out GameObject health);
		crate.giveHealth = true;
		crate.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject, new Vector3 (0, 1, 1)));
		Frames (1);
		Assert.True (crate.gameObject.activeSelf);
		Assert.True (broken.activeSelf);
		crate.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject, new Vector3 (0, 3, 0)));
		Frames (1);
		Assert.False (crate.gameObject.activeSelf);
		Assert.False (broken.activeSelf);
		Assert.False (health.activeSelf);

		Barrel barrel = With<Barrel> ();
		barrel.destroyParticle = Prefab (out GameObject particle);
		Frames (1);
		barrel.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject, Vector3.zero));
		Frames (1);
		Assert.False (particle.activeSelf);
		particle.SetActive (true);
		barrel.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject, Vector3.zero));
		Frames (1);
		Assert.True (particle.activeSelf);
	}

	/// <summary>
	/// A pickup adds to TotalDiamond, sets Diamond1 and hides the diamond and its sound object;
	/// after reloading the level a new diamond is hidden on its first frame, and showDiamond prints
	/// the total out of 100.
	/// </summary>
	[Fact]
	public void Job06Diamonds () {
		Collider ball = Tagged ("Ball");
		DiamondPickup diamond = With<DiamondPickup> ();
		diamond.pickupSound = Prefab (out GameObject sound);
		Frames (1);
		diamond.gameObject.SendMessage ("OnTriggerEnter", ball);
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalDiamond"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Diamond1"));
		Assert.False (sound.activeSelf);
		Assert.False (diamond.gameObject.activeSelf);
		Application.LoadLevel ("FirstLevel");
		diamond = With<DiamondPickup> ();
		Text text = With<Text> ();
		text.gameObject.AddComponent<showDiamond> ();
		Frames (1);
		Assert.False (diamond.gameObject.activeSelf);
		Assert.Equal ("Diamond Collected: 1/100", text.text);
	}

	[Fact]
	public void Job07Pause () {
		BallController b = Ball ();
		Input.Press (KeyCode.W);
		Frames (10);
		Input.Release (KeyCode.W);
		Tap (KeyCode.Escape);
		Frames (1);
		Assert.True (b.pauseMenu.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Vector3 at = b.transform.position;
		Frames (10);
		Near (at, b.transform.position);
		Near (at, b.yCamera.position);
		// The ball kept its velocity through the pause, so after ContinueBtn it goes on along +Z
		// from where it stopped.
		b.ContinueBtn ();
		Frames (2);
		Assert.False (b.pauseMenu.activeSelf);
		Assert.True (b.transform.position.z > at.z);
		Tap (KeyCode.Escape);
		Frames (1);
		// Leaving for the main menu puts the time scale back to 1, since it is static and a new
		// level would otherwise run frozen; the menu is reached through LoadAScene with
		// SceneToLoad set to loadMenu.
		b.MainMenuBtn ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("loadMenu", PlayerPrefs.GetString ("SceneToLoad"));
		Assert.Equal ("LoadAScene", Application.loadedLevelName);
	}

	/// <summary>
	/// The console is captured so the analytics lines can be counted.
	/// </summary>
	[Fact]
	public void Job08FinishALevel () {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		BallController b = Ball ();
		FinishPoint finish = With<FinishPoint> ();
		finish.levelToOpen = 2;
		Frames (1);
		Assert.True (b.firstTimeLevelName.activeSelf);
		finish.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Danger"));
		Frames (1);
		Assert.False (b.finishMenu.activeSelf);
		finish.gameObject.SendMessage ("OnTriggerEnter", b.GetComponent<Collider> ());
		// Two entries in a row count once: LevelPassed still reads 0 after 3 frames and 2, the
		// levelToOpen, after 8, and the log holds a single level_up line.
		finish.gameObject.SendMessage ("OnTriggerEnter", b.GetComponent<Collider> ());
		Frames (3);
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelPassed"));
		Frames (5);
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelPassed"));
		// A later frame does not write LevelPassed again, so a value set meanwhile stays.
		PlayerPrefs.SetInt ("LevelPassed", 5);
		Frames (1);
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelPassed"));
		Console.SetOut (console);
		Assert.Single (log.ToString ().Split ('\n'), line => line.Contains ("level_up level=1"));
		Assert.True (b.finishMenu.activeSelf);
		// On finish h1 and the up and down buttons are hidden, and Escape no longer opens the
		// pause menu.
		Assert.False (b.h1.activeSelf || b.upBtn.activeSelf || b.dnBtn.activeSelf);
		Tap (KeyCode.Escape);
		Frames (1);
		Assert.False (b.pauseMenu.activeSelf);
		// Restart goes through LoadNextAdDestroy, with NextLevel naming the level just played.
		b.Restart ();
		Assert.Equal ("FirstLevel", PlayerPrefs.GetString ("NextLevel"));
		Assert.Equal ("LoadNextAdDestroy", Application.loadedLevelName);
		Application.LoadLevel ("FirstLevel");
		b = Ball ();
		// Shown by hand, the level-name object is hidden again on this load's first frame, unlike
		// the load above where it stayed shown.
		b.firstTimeLevelName.SetActive (true);
		Frames (1);
		Assert.False (b.firstTimeLevelName.activeSelf);
		b.NextLevel ();
		Assert.Equal ("LoadNextAd", Application.loadedLevelName);
		With<loadNext> ();
		Frames (12);
		Assert.Equal ("Level2", Application.loadedLevelName);
	}

	/// <summary>
	/// With time 1, 45 frames are too early and 55 enough, so the wait ends between 0.9 s and 1.1
	/// s. timoOutChangeScene then goes through LoadAScene with SceneToLoad, while
	/// timeOutChangeSceneWithoutLoad and escapeToLoadScene open their level directly; loadAScene
	/// opens SceneToLoad on its first frame.
	/// </summary>
	[Fact]
	public void Job09SceneLoadingAndTimers () {
		PlayerPrefs.SetString ("SceneToLoad", "Level3");
		With<loadAScene> ();
		Frames (1);
		Assert.Equal ("Level3", Application.loadedLevelName);
		timoOutChangeScene timer = With<timoOutChangeScene> ();
		timer.time = 1;
		timer.levelToLoad = "Level4";
		Frames (45);
		Assert.Equal ("Level3", Application.loadedLevelName);
		Frames (10);
		Assert.Equal ("Level4", PlayerPrefs.GetString ("SceneToLoad"));
		Assert.Equal ("LoadAScene", Application.loadedLevelName);
		timeOutChangeSceneWithoutLoad direct = With<timeOutChangeSceneWithoutLoad> ();
		direct.time = 0.5f;
		direct.levelToLoad = "Level5";
		Frames (30);
		Assert.Equal ("Level5", Application.loadedLevelName);
		With<escapeToLoadScene> ().levelToLoad = "Level6";
		Tap (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("Level6", Application.loadedLevelName);
		timeOutDestroy gone = With<timeOutDestroy> ();
		gone.time = 0.5f;
		Frames (30);
		Assert.False (gone.gameObject.activeSelf);
	}

	/// <summary>
	/// introScript writes FirstTime 1 and GameVolume 1 on the first run but keeps a volume already
	/// saved. startMenu sends the player to LoadTutorial until TutorialCompleted is 1 and to
	/// LevelSelector after; QuitGame and the Escape press together raise Application.quitting
	/// twice.
	/// </summary>
	[Fact]
	public void Job10StartMenu () {
		With<introScript> ();
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTime"));
		Assert.Equal (1, PlayerPrefs.GetFloat ("GameVolume"));
		PlayerPrefs.SetFloat ("GameVolume", 0.3f);
		Application.LoadLevel ("StartMenu");
		With<introScript> ();
		startMenu menu = With<startMenu> ();
		Frames (1);
		Assert.Equal (0.3f, PlayerPrefs.GetFloat ("GameVolume"));
		menu.LoadLevelSelector ();
		Assert.Equal ("LoadTutorial", PlayerPrefs.GetString ("SceneToLoad"));
		Assert.Equal ("LoadAScene", Application.loadedLevelName);
		PlayerPrefs.SetInt ("TutorialCompleted", 1);
		menu.LoadLevelSelector ();
		Assert.Equal ("LevelSelector", PlayerPrefs.GetString ("SceneToLoad"));
		menu.LoadSettings ();
		Assert.Equal ("Settings", PlayerPrefs.GetString ("SceneToLoad"));
		int quits = 0;
		Action quit = () => quits++;
		Application.quitting += quit;
		menu.QuitGame ();
		With<startMenu> ();
		Tap (KeyCode.Escape);
		Frames (1);
		Application.quitting -= quit;
		Assert.Equal (2, quits);
	}

	/// <summary>
	/// The swipes count only in order: a left swipe first does nothing, then right and left swap
	/// the prompts and show the four buttons and text3. The level reads FirstLevel 395 frames later
	/// and EndTutorial 10 frames after that, with TutorialCompleted set.
	/// </summary>
	[Fact]
	public void Job11Tutorial () {
		tutorial t = With<tutorial> ();
		t.swipeRightHand = Obj ();
		t.text1 = Obj ();
		t.swipeLeftHand = Obj (false);
		t.text2 = Obj (false);
		t.text3 = Obj (false);
		t.leftBtn = Obj (false);
		t.rightBtn = Obj (false);
		t.upBtn = Obj (false);
		t.downBtn = Obj (false);
		Frames (1);
		t.swipingLeft ();
		Assert.False (t.text3.activeSelf);
		t.swipingRight ();
		Assert.False (t.swipeRightHand.activeSelf || t.text1.activeSelf);
		Assert.True (t.swipeLeftHand.activeSelf && t.text2.activeSelf);
		t.swipingLeft ();
		Assert.False (t.swipeLeftHand.activeSelf || t.text2.activeSelf);
		Assert.True (t.leftBtn.activeSelf && t.rightBtn.activeSelf && t.upBtn.activeSelf && t.downBtn.activeSelf && t.text3.activeSelf);
		Frames (395);
		Assert.Equal ("FirstLevel", Application.loadedLevelName);
		Frames (10);
		Assert.Equal ("EndTutorial", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("TutorialCompleted"));
	}

	/// <summary>
	/// destroyLockedBtn hides the button whose levelToUnlock equals LevelPassed, 15, and keeps the
	/// one for 16; ChapterActive shows ch1 with 15 levels passed and ch2 with 16, and GoToChapter3
	/// shows ch3 alone.
	/// </summary>
	[Fact]
	public void Job12LevelSelectorAndChapters () {
		levelSelector selector = With<levelSelector> ();
		PlayerPrefs.SetInt ("LevelPassed", 15);
		PlayerPrefs.SetInt ("ActiveChapter", 2);
		destroyLockedBtn open = With<destroyLockedBtn> ();
		open.levelToUnlock = 15;
		destroyLockedBtn locked = With<destroyLockedBtn> ();
		locked.levelToUnlock = 16;
		ChapterActive first = With<ChapterActive> ();
		first.ch1 = Obj (false);
		first.ch2 = Obj (false);
		first.ch3 = Obj (false);
		first.ch4 = Obj (false);
		Frames (1);
		Assert.Equal (2, PlayerPrefs.GetInt ("InputOpt"));
		Assert.False (open.gameObject.activeSelf);
		Assert.True (locked.gameObject.activeSelf);
		Assert.True (first.ch1.activeSelf);
		Assert.False (first.ch2.activeSelf);
		first.GoToChapter3 ();
		Assert.False (first.ch1.activeSelf || first.ch2.activeSelf || first.ch4.activeSelf);
		Assert.True (first.ch3.activeSelf);
		// Space alone keeps the progress; R pressed while Space is still held clears LevelPassed
		// to 0.
		Input.Press (KeyCode.Space);
		Frames (1);
		Assert.Equal (15, PlayerPrefs.GetInt ("LevelPassed"));
		Input.Press (KeyCode.R);
		Frames (1);
		Input.Release (KeyCode.Space);
		Input.Release (KeyCode.R);
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelPassed"));
		Tap (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("StartMenu", PlayerPrefs.GetString ("SceneToLoad"));
		Assert.Equal ("LoadAScene", Application.loadedLevelName);

		PlayerPrefs.SetInt ("LevelPassed", 16);
		ChapterActive second = With<ChapterActive> ();
		second.ch2 = Obj (false);
		Frames (1);
		Assert.True (second.ch2.activeSelf);
		selector.LoadLevel1 ();
		Assert.Equal ("FirstLevel", PlayerPrefs.GetString ("SceneToLoad"));
		// Each LoadLevelN is reached by name through SendMessage and sets SceneToLoad to LevelN,
		// for 2 to 19.
		for (int n = 2; n <= 19; n++) {
			selector.gameObject.SendMessage ("LoadLevel" + n, null);
			Assert.Equal ("Level" + n, PlayerPrefs.GetString ("SceneToLoad"));
		}
		selector.WorkInProgress ();
		Assert.Equal ("WorkInProgress", PlayerPrefs.GetString ("SceneToLoad"));
		Assert.Equal ("LoadAScene", Application.loadedLevelName);
	}

	/// <summary>
	/// On the first frame SetVolume puts the saved GameVolume into its slider and SetVolAtStart
	/// into AudioListener.volume; OnVolumeChange saves at once, with no frame needed.
	/// </summary>
	[Fact]
	public void Job13VolumeSetting () {
		PlayerPrefs.SetFloat ("GameVolume", 0.4f);
		SetVolume volume = With<SetVolume> ();
		volume.mainSld = With<Slider> ();
		With<SetVolAtStart> ();
		Frames (1);
		Assert.Equal (0.4f, volume.mainSld.value);
		Assert.Equal (0.4f, AudioListener.volume);
		volume.gameObject.SendMessage ("OnVolumeChange", 0.7f);
		Assert.Equal (0.7f, PlayerPrefs.GetFloat ("GameVolume"));
		Tap (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("StartMenu", PlayerPrefs.GetString ("SceneToLoad"));
		Assert.Equal ("LoadAScene", Application.loadedLevelName);
	}

	/// <summary>
	/// inputChoice sets InputOpt 2 on the first frame, and by the second the destroyJoystick marked
	/// isThisJS stays while the other is hidden. GUI.Click makes the stub's Button return true once
	/// for that exact text, so each click switches once.
	/// </summary>
	[Fact]
	public void Job14ControlSetting () {
		With<inputChoice> ();
		destroyJoystick joystick = With<destroyJoystick> ();
		joystick.isThisJS = true;
		destroyJoystick buttons = With<destroyJoystick> ();
		Frames (1);
		Assert.Equal (2, PlayerPrefs.GetInt ("InputOpt"));
		Frames (1);
		Assert.True (joystick.gameObject.activeSelf);
		Assert.False (buttons.gameObject.activeSelf);
		GUI.Click ("Switch controls to GUI Buttons mode");
		Frames (2);
		Assert.Equal (1, PlayerPrefs.GetInt ("InputOpt"));
		Assert.False (joystick.gameObject.activeSelf);
		GUI.Click ("Switch controls to Joystick mode");
		Frames (1);
		Assert.Equal (2, PlayerPrefs.GetInt ("InputOpt"));
		rememberChoice remember = With<rememberChoice> ();
		remember.myToggle = With<Toggle> ();
		remember.myToggle.isOn = true;
		remember.OnValueChanged ();
		Assert.False (remember.myToggle.isOn);
		Tap (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("StartMenu", PlayerPrefs.GetString ("SceneToLoad"));
	}

	/// <summary>
	/// Stick centre (100, 100), radius 100: a pointer at (150, 100) gives (0.5, 0, 0), and at (400,
	/// 500) the offset (300, 400) becomes (3, 0, 4), length 5, normalised to (0.6, 0, 0.8). Three
	/// frames add 0.8 a frame to pitch and 0.6 to yaw, giving (2.4, 1.8, 0), and lifting the
	/// pointer stops the look.
	/// </summary>
	[Fact]
	public void Job15JoystickLook () {
		VirtualJoystick stick = With<VirtualJoystick> ();
		stick.transform.position = new Vector3 (100, 100, 0);
		JStickAngle look = With<JStickAngle> ();
		look.jStick = stick;
		stick.OnPointerDown (new PointerEventData { position = new Vector2 (150, 100) });
		Near (new Vector3 (0.5f, 0, 0), stick.InputDirection);
		stick.OnDrag (new PointerEventData { position = new Vector2 (400, 500) });
		Near (new Vector3 (0.6f, 0, 0.8f), stick.InputDirection);
		Frames (3);
		Near (new Vector3 (2.4f, 1.8f, 0), look.transform.localEulerAngles);
		stick.OnPointerUp (new PointerEventData ());
		Frames (3);
		Near (new Vector3 (2.4f, 1.8f, 0), look.transform.localEulerAngles);
		// Held down, the pitch stops at -35.
		stick.OnDrag (new PointerEventData { position = new Vector2 (100, 0) });
		Frames (50);
		Near (new Vector3 (325, 1.8f, 0), look.transform.localEulerAngles);
	}

	/// <summary>
	/// justFollow copies the target's position, or only X and Z with followY off, and SubFollower
	/// copies position and the yaw 30. lookAtObject at the origin facing (5, 5, 0) sees a
	/// horizontal distance of 5 and a height of 5, so pitch -45, read as 315, and yaw 90.
	/// </summary>
	[Fact]
	public void Job16FollowersAndAutoRotation () {
		Transform target = Obj ().transform;
		target.position = new Vector3 (1, 2, 3);
		target.localEulerAngles = new Vector3 (0, 30, 0);
		BallFollower follower = With<BallFollower> ();
		follower.ball = target;
		justFollow high = With<justFollow> ();
		high.target = target;
		justFollow flat = With<justFollow> ();
		flat.target = target;
		flat.followY = false;
		SubFollower sub = With<SubFollower> ();
		sub.ballF = target;
		lookAtObject looker = With<lookAtObject> ();
		looker.objectToLook = Obj ().transform;
		looker.objectToLook.position = new Vector3 (5, 5, 0);
		experimentSc hider = With<experimentSc> ();
		hider.obj = Obj ();
		autoRotateX pitch = With<autoRotateX> ();
		AutoRotateValuePutter putter = With<AutoRotateValuePutter> ();
		putter.angle = 30;
		Frames (1);
		Near (new Vector3 (1, 2, 3), high.transform.position);
		Near (new Vector3 (1, 0, 3), flat.transform.position);
		Near (new Vector3 (1, 2, 3), sub.transform.position);
		Assert.Equal (30, sub.transform.localEulerAngles.y, 0.01f);
		Near (new Vector3 (315, 90, 0), looker.transform.eulerAngles);
		Assert.False (hider.obj.activeSelf);
		// With the target at y -2, BallFollower and justFollow both stay at y 0.
		target.position = new Vector3 (1, -2, 3);
		Frames (1);
		Near (new Vector3 (1, 0, 3), follower.transform.position);
		Near (new Vector3 (1, 0, 3), high.transform.position);
		// After a stay by a Danger collider PointToAngle reads 1; after one by the ball, ten
		// frames bring autoRotateX to pitch 10.
		putter.gameObject.SendMessage ("OnTriggerStay", Tagged ("Danger"));
		Assert.Equal (1, PlayerPrefs.GetFloat ("PointToAngle"));
		putter.gameObject.SendMessage ("OnTriggerStay", Tagged ("Ball"));
		Frames (10);
		Assert.Equal (10, pitch.transform.eulerAngles.x, 0.01f);
	}

	/// <summary>
	/// soundLevel plays from its first frame. waterSoundSource starts once the ball is at y -1
	/// moving down at 5, at volume 1, drops to 0.1 a frame later, and playWater is 0 again within
	/// 50 frames. waterSound plays only for the ball's collider, and woodCollision plays for the
	/// (0, 0, 3) hit but not for (1, 1, 0).
	/// </summary>
	[Fact]
	public void Job17Sounds () {
		BallController b = Ball ();
		b.transform.position = new Vector3 (0, 1, 0);
		Rigidbody body = b.GetComponent<Rigidbody> ();
		AudioSource water = With<AudioSource> ();
		water.gameObject.AddComponent<waterSoundSource> ().ball = body;
		AudioSource level = With<AudioSource> ();
		level.gameObject.AddComponent<soundLevel> ();
		AudioSource splash = With<AudioSource> ();
		splash.gameObject.AddComponent<waterSound> ();
		AudioSource wood = With<AudioSource> ();
		wood.gameObject.AddComponent<woodCollision> ();
		Frames (1);
		Assert.True (level.isPlaying);
		Assert.False (water.isPlaying);
		b.transform.position = new Vector3 (0, -1, 0);
		body.velocity = new Vector3 (0, -5, 0);
		Frames (1);
		Assert.True (water.isPlaying);
		Assert.Equal (1, water.volume);
		Frames (1);
		Assert.Equal (0.1f, water.volume);
		Frames (50);
		Assert.Equal (0, PlayerPrefs.GetInt ("playWater"));
		splash.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Danger"));
		Assert.False (splash.isPlaying);
		splash.gameObject.SendMessage ("OnTriggerEnter", b.GetComponent<Collider> ());
		Assert.True (splash.isPlaying);
		wood.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject, new Vector3 (1, 1, 0)));
		Assert.False (wood.isPlaying);
		wood.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject, new Vector3 (0, 0, 3)));
		Assert.True (wood.isPlaying);
	}

	/// <summary>
	/// With lightFreq 1 the storm stays put for 45 frames and within 55 moves to a random X in
	/// [-10, 10] and Z in [20, 30], keeping height 50.
	/// </summary>
	[Fact]
	public void Job18Lightning () {
		thunderstorm storm = With<thunderstorm> ();
		storm.minimumX = -10;
		storm.maximumX = 10;
		storm.minimumZ = 20;
		storm.maximumZ = 30;
		storm.lightFreq = 1;
		storm.transform.position = new Vector3 (0, 50, 0);
		Frames (45);
		Near (new Vector3 (0, 50, 0), storm.transform.position);
		Frames (10);
		Vector3 at = storm.transform.position;
		Assert.InRange (at.x, -10, 10);
		Assert.InRange (at.z, 20, 30);
		Assert.Equal (50, at.y);
	}

	/// <summary>
	/// Deleting the file first means its existence proves that the P press wrote it.
	/// </summary>
	[Fact]
	public void Job19Screenshot () {
		Ball ();
		File.Delete ("Screenshot.png");
		Tap (KeyCode.P);
		Frames (1);
		Assert.True (File.Exists ("Screenshot.png"));
		File.Delete ("Screenshot.png");
	}
}
