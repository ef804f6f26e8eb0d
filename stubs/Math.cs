// Stand-in for the Unity engine's value types: vectors, quaternions, rectangles, Mathf, Random.
using System;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives NaN components here, where Unity's normalized returns the zero
		/// vector.
		/// </summary>
		public Vector3 normalized { get { return this / magnitude; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
	}

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {

		internal const double Degrees = 180 / Math.PI;
		public float x, y, z, w;

		// Unity's order: around Z first, then X, then Y.
		public static Quaternion Euler (float x, float y, float z) {
			double cx = Math.Cos (x / Degrees / 2), sx = Math.Sin (x / Degrees / 2);
			double cy = Math.Cos (y / Degrees / 2), sy = Math.Sin (y / Degrees / 2);
			double cz = Math.Cos (z / Degrees / 2), sz = Math.Sin (z / Degrees / 2);
			return new Quaternion {
				x = (float) (cy * sx * cz + sy * cx * sz),
				y = (float) (sy * cx * cz - cy * sx * sz),
				z = (float) (cy * cx * sz - sy * sx * cz),
				w = (float) (cy * cx * cz + sy * sx * sz)
			};
		}

		// Each angle in [0, 360), as Unity reports it.
		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1));
				double yaw = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Wrap ((float) (pitch * Degrees)), Wrap ((float) (yaw * Degrees)), Wrap ((float) (roll * Degrees)));
			}
		}

		internal static float Wrap (float angle) {
			return (angle % 360 + 360) % 360;
		}
	}

	// Nothing is drawn, so a rectangle keeps nothing.
	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return Math.Clamp (value, min, max);
		}
	}

	public static class Random {

		static System.Random random = new System.Random ();

		public static float Range (float min, float max) {
			return min + (float) random.NextDouble () * (max - min);
		}
	}
}
