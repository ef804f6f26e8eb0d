using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// What a scene would hold, built in code; each test starts from a fresh scene.
public class Scene {

	public Scene () {
		PlayerPrefs.DeleteAll ();
		Application.LoadLevel ("FirstLevel");
		Time.timeScale = 1;
	}

	public static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Engine.Frame ();
		}
	}

	public static GameObject Obj (bool active = true) {
		GameObject obj = new GameObject ("obj");
		obj.SetActive (active);
		return obj;
	}

	public static Collider Tagged (string tag) {
		GameObject obj = new GameObject (tag);
		obj.tag = tag;
		return obj.AddComponent<Collider> ();
	}

	// A prefab whose clone, once started, hides the returned marker: how a spawn is seen.
	public static GameObject Prefab (out GameObject marker) {
		GameObject prefab = Obj (false);
		marker = Obj ();
		prefab.AddComponent<experimentSc> ().obj = marker;
		return prefab;
	}

	public static T With<T> () where T : Component, new() {
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	public static void Tap (KeyCode key) {
		Input.Press (key);
		Input.Release (key);
	}

	public static void Near (Vector3 expected, Vector3 actual) {
		Assert.Equal (expected.x, actual.x, 0.01f);
		Assert.Equal (expected.y, actual.y, 0.01f);
		Assert.Equal (expected.z, actual.z, 0.01f);
	}

	// The ball of a level, wired as the level's scene wires it, with its camera pivot.
	public static BallController Ball () {
		GameObject ball = new GameObject ("Ball");
		ball.tag = "Ball";
		ball.AddComponent<Rigidbody> ();
		ball.AddComponent<Collider> ();
		BallController b = ball.AddComponent<BallController> ();
		b.h1 = Obj ();
		b.h2 = Obj ();
		b.h3 = Obj ();
		b.h4 = Obj ();
		b.h5 = Obj ();
		b.leftBtn = Obj ();
		b.rightBtn = Obj ();
		b.upBtn = Obj ();
		b.dnBtn = Obj ();
		b.pauseMenu = Obj (false);
		b.finishMenu = Obj (false);
		b.firstTimeLevelName = Obj (false);
		b.destroyedBall = Prefab (out _);
		b.nextLevel = "Level2";
		newCamRotator cam = With<newCamRotator> ();
		cam.ball = ball.transform;
		b.yCamera = cam.transform;
		return b;
	}
}
