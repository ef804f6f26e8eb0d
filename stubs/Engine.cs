// Stand-in for the Unity engine's player loop, input, time, preferences and scene loading: no
// Unity runs here, so a host builds the objects, presses keys and calls Frame().
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		internal static List<GameObject> scene = new List<GameObject> ();

		// One frame of 0.02 s, in Unity's order.
		public static void Frame () {
			foreach (MonoBehaviour script in Live ().OfType<MonoBehaviour> ()) {
				if (!script.started) {
					script.started = true;
					Call (script, "Start", null);
				}
			}
			if (Time.timeScale > 0) {
				Run ("FixedUpdate");
				foreach (Rigidbody body in Live ().OfType<Rigidbody> ()) {
					body.Step ();
				}
			}
			Run ("Update");
			Run ("LateUpdate");
			Run ("OnGUI");
			Input.EndFrame ();
		}

		// Components of the active objects still in the scene, checked as each one comes up.
		static IEnumerable<Component> Live () {
			foreach (GameObject go in scene.ToArray ()) {
				foreach (Component c in go.components.ToArray ()) {
					if (go.activeSelf && scene.Contains (go)) {
						yield return c;
					}
				}
			}
		}

		static void Run (string method) {
			foreach (MonoBehaviour script in Live ().OfType<MonoBehaviour> ()) {
				if (script.started) {
					Call (script, method, null);
				}
			}
		}

		internal static void Call (object target, string method, object value) {
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (info != null) {
				info.Invoke (target, BindingFlags.DoNotWrapExceptions, null, info.GetParameters ().Length == 0 ? null : new [] { value }, null);
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public enum KeyCode { W, A, S, D, Q, E, P, R, Space, Escape }

	public static class Input {

		static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		static HashSet<KeyCode> down = new HashSet<KeyCode> ();
		static HashSet<KeyCode> up = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }

		public static void Press (KeyCode key) {
			held.Add (key);
			down.Add (key);
		}

		public static void Release (KeyCode key) {
			held.Remove (key);
			up.Add (key);
		}

		internal static void EndFrame () {
			down.Clear ();
			up.Clear ();
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {

		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) { return prefs.GetValueOrDefault (key) is int value ? value : 0; }
		public static float GetFloat (string key) { return prefs.GetValueOrDefault (key) is float value ? value : 0; }
		public static string GetString (string key) { return prefs.GetValueOrDefault (key) as string ?? ""; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Application {

		public static string loadedLevelName { get; private set; } = "";
		public static event Action quitting;

		// No scenes are stored: the old one is unloaded and the host builds the new one.
		public static void LoadLevel (string name) {
			foreach (GameObject go in Engine.scene.ToArray ()) {
				Object.Destroy (go);
			}
			loadedLevelName = name;
		}

		public static void Quit () {
			quitting?.Invoke ();
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class ScreenCapture {
		// No renderer: the file is a blank placeholder.
		public static void CaptureScreenshot (string filename) {
			File.WriteAllBytes (filename, new byte [0]);
		}
	}

	public class GUISkin : Object {
	}

	// Nothing is drawn; a button reports the click that the host gave for its text.
	public static class GUI {

		public static GUISkin skin;
		static string clicked;

		public static void Box (Rect position, string text) {
		}

		public static bool Button (Rect position, string text) {
			if (text != clicked) {
				return false;
			}
			clicked = null;
			return true;
		}

		public static void Click (string text) {
			clicked = text;
		}
	}
}
