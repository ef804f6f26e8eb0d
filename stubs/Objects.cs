// Stand-in for the Unity engine's objects and components: no renderer, no audio device and no
// collision physics; a host sends trigger and collision messages with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;

		// The object leaves the scene, reads as inactive and gets no more calls.
		public static void Destroy (Object obj) {
			// Only a GameObject is handled, and it goes at once; Unity also destroys a component
			// passed in, and removes objects only after the current frame's updates.
			if (obj is GameObject go) {
				Engine.scene.Remove (go);
				go.SetActive (false);
			}
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.tag = original.tag;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					// A shallow copy: a field pointing at another object of the original still
					// points there, whereas Unity points references within the copied object at
					// the clone's own parts.
					Component copy = (Component) c.MemberwiseClone ();
					if (copy is MonoBehaviour script) {
						script.started = false;
					}
					clone.Add (copy);
				}
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public void SetActive (bool value) {
			// Only the flag changes; Unity also sends OnEnable or OnDisable to the object's
			// scripts.
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			Add (component);
			return component;
		}

		internal void Add (Component component) {
			component.gameObject = this;
			components.Add (component);
		}

		// Calls that method, public or private, on every component of this object.
		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray ()) {
				Engine.Call (c, methodName, value);
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	// Parents translate only, so a local rotation is also the world one.
	public class Transform : Component {

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		Vector3 angles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 localEulerAngles {
			get { return angles; }
			set { angles = new Vector3 (Quaternion.Wrap (value.x), Quaternion.Wrap (value.y), Quaternion.Wrap (value.z)); }
		}

		public Vector3 eulerAngles {
			get { return localEulerAngles; }
			set { localEulerAngles = value; }
		}

		public Quaternion localRotation {
			get { return Quaternion.Euler (angles.x, angles.y, angles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}

		public Quaternion rotation {
			get { return localRotation; }
			set { localRotation = value; }
		}

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			double flat = Math.Sqrt (d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3 ((float) (-Math.Atan2 (d.y, flat) * Quaternion.Degrees), (float) (Math.Atan2 (d.x, d.z) * Quaternion.Degrees), 0);
		}
	}

	// No gravity and no collision solving: forces and velocity only.
	public class Rigidbody : Component {

		public Vector3 velocity;
		public float mass = 1;
		Vector3 force;

		public void AddForce (float x, float y, float z) {
			force = force + new Vector3 (x, y, z);
		}

		internal void Step () {
			velocity = velocity + force / mass * 0.02f;
			force = Vector3.zero;
			transform.position = transform.position + velocity * 0.02f;
		}
	}

	public class Collider : Component {
	}

	public class Collision {

		public GameObject gameObject;
		public Vector3 relativeVelocity;
		public Transform transform { get { return gameObject.transform; } }

		public Collision (GameObject other, Vector3 relativeVelocity) {
			gameObject = other;
			this.relativeVelocity = relativeVelocity;
		}
	}

	// No audio device: a played clip stays playing.
	public class AudioSource : Component {

		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}
}
