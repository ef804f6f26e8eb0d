// The start: a console host doing the part of the Unity engine and of a level's scene. It builds
// the first level in code, plays it through the scripts of src/ on the engine stand-in (stubs/),
// and prints after each step what the scripts computed.
using System;
using UnityEngine;

public static class Example {

	static BallController ball;

	static void Main () {
		// Called before anything is built: in the stub it destroys every object already in the
		// scene and sets loadedLevelName, so the objects made below survive and the printout names
		// FirstLevel.
		Application.LoadLevel ("FirstLevel");
		GameObject ballObject = new GameObject ("Ball");
		ballObject.tag = "Ball";
		ballObject.AddComponent<Rigidbody> ();
		Collider ballCollider = ballObject.AddComponent<Collider> ();
		ball = ballObject.AddComponent<BallController> ();
		ball.transform.position = new Vector3 (0, 1, 0);
		// h1 to h5 start active, and Step prints how many of them still are, so a hit shows as
		// that count dropping from 5.
		ball.h1 = Part ("h1", true);
		ball.h2 = Part ("h2", true);
		ball.h3 = Part ("h3", true);
		ball.h4 = Part ("h4", true);
		ball.h5 = Part ("h5", true);
		ball.leftBtn = Part ("leftBtn", true);
		ball.rightBtn = Part ("rightBtn", true);
		ball.upBtn = Part ("upBtn", true);
		ball.dnBtn = Part ("dnBtn", true);
		ball.pauseMenu = Part ("pauseMenu", false);
		ball.finishMenu = Part ("finishMenu", false);
		ball.firstTimeLevelName = Part ("levelName", false);
		ball.destroyedBall = Part ("destroyedBall", false);
		ball.nextLevel = "Level2";
		newCamRotator pivot = new GameObject ("CameraPivot").AddComponent<newCamRotator> ();
		pivot.ball = ball.transform;
		ball.yCamera = pivot.transform;
		Checkpoint checkpoint = new GameObject ("Checkpoint").AddComponent<Checkpoint> ();
		checkpoint.yAngle = 90;
		DiamondPickup diamond = new GameObject ("Diamond").AddComponent<DiamondPickup> ();
		diamond.pickupSound = Part ("pickupSound", false);
		GameObject danger = new GameObject ("Spikes");
		danger.tag = "Danger";
		danger.AddComponent<Collider> ();
		FinishPoint finish = new GameObject ("Finish").AddComponent<FinishPoint> ();
		finish.levelToOpen = 2;

		// One frame runs every script's Start before its first Update, so this row shows the state
		// the level starts in.
		Step ("level built", 1);
		Input.Press (KeyCode.W);
		// 50 frames of 0.02 s hold W for one second, and with CamAngle 0 the push is along +Z.
		Step ("W held for a second", 50);
		Input.Release (KeyCode.W);
		// Press and Release come before any frame: GetKeyDown still reads true in the next frame,
		// since only EndFrame clears it, while GetKey already reads false.
		Input.Press (KeyCode.E);
		Input.Release (KeyCode.E);
		Step ("E pressed, camera turned", 12);
		Input.Press (KeyCode.W);
		Step ("W held again, now along +X", 50);
		Input.Release (KeyCode.W);
		// The stub has no collision physics, so the trigger is sent by hand with the ball's
		// collider as the other party.
		checkpoint.gameObject.SendMessage ("OnTriggerEnter", ballCollider);
		Step ("checkpoint entered", 1);
		diamond.gameObject.SendMessage ("OnTriggerEnter", ballCollider);
		Step ("diamond collected", 1);
		ballObject.SendMessage ("OnTriggerEnter", danger.GetComponent<Collider> ());
		Step ("danger touched", 1);
		// With the frame of the step above, 156 frames follow the hit, more than the 155 the
		// respawn needs.
		Step ("respawned at the checkpoint", 155);
		finish.gameObject.SendMessage ("OnTriggerEnter", ballCollider);
		Step ("finish entered", 10);
		// NextLevel switches to LoadNextAd, which the stub does not build, so its loader script is
		// added here by hand.
		ball.NextLevel ();
		new GameObject ("Loader").AddComponent<loadNext> ();
		Step ("LoadNextAd scene built", 1);
		while (Application.loadedLevelName == "LoadNextAd") {
			Engine.Frame ();
		}
		Console.WriteLine (Application.loadedLevelName + " loaded");
	}

	static GameObject Part (string name, bool active) {
		GameObject part = new GameObject (name);
		part.SetActive (active);
		return part;
	}

	static void Step (string what, int frames) {
		for (int i = 0; i < frames; i++) {
			Engine.Frame ();
		}
		Vector3 at = ball.transform.position;
		int icons = 0;
		foreach (GameObject icon in new [] { ball.h1, ball.h2, ball.h3, ball.h4, ball.h5 }) {
			icons += icon.activeSelf ? 1 : 0;
		}
		Console.WriteLine (string.Format ("{0,-28} ball ({1:0.00}, {2:0.00}, {3:0.00}) speed {4:0.00}  health icons {5}  CamAngle {6}  TotalDiamond {7}  LevelPassed {8}  scene {9}",
			what, at.x, at.y, at.z, ball.GetComponent<Rigidbody> ().velocity.magnitude, icons, PlayerPrefs.GetInt ("CamAngle"),
			PlayerPrefs.GetInt ("TotalDiamond"), PlayerPrefs.GetInt ("LevelPassed"), Application.loadedLevelName));
	}
}
