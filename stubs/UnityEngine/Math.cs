// Stand-in for the Unity engine's maths: vectors, a turn about z for this 2D game, clamping, colours.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return MathF.Sqrt (x * x + y * y); } }
		public Vector2 normalized { get { return magnitude == 0 ? this : this * (1 / magnitude); } }

		public void Set (float newX, float newY) {
			x = newX;
			y = newY;
		}

		public static Vector2 operator * (Vector2 a, float d) {
			return new Vector2 (a.x * d, a.y * d);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		// Each frame closes the share of the gap that the frame's time makes of smoothTime, so the
		// target is reached in about smoothTime.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime) {
			Vector3 gap = target - current;
			float share = Mathf.Clamp (Time.deltaTime / smoothTime, 0, 1);
			currentVelocity = new Vector3 (gap.x / smoothTime, gap.y / smoothTime, gap.z / smoothTime);
			return new Vector3 (current.x + gap.x * share, current.y + gap.y * share, current.z + gap.z * share);
		}
	}

	// Only a turn about z, kept in radians.
	public struct Quaternion {
		internal float angle;

		public static Quaternion EulerAngles (float x, float y, float z) {
			return new Quaternion { angle = z };
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}
	}
}
