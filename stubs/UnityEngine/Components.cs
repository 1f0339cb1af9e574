// Stand-in for the Unity engine's built-in components: an orthographic camera, 2D bodies and
// colliders with no simulation, sprites and sound that are never drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Component {
		/// <summary>
		/// This stub fixes the aspect at 16:9, unlike Unity, which takes it from the screen.
		/// </summary>
		const float aspect = 16f / 9f;
		public float orthographicSize = 5;

		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); } }

		public Vector3 WorldToViewportPoint (Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3 ((position.x - eye.x) / (2 * orthographicSize * aspect) + 0.5f, (position.y - eye.y) / (2 * orthographicSize) + 0.5f, position.z - eye.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x - 0.5f) * 2 * orthographicSize * aspect, eye.y + (position.y - 0.5f) * 2 * orthographicSize, eye.z + position.z);
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;

		// A unit mass: the velocity grows by the force over the frame's time.
		public void AddForce (Vector2 force) {
			// Velocity changes at once with a mass of 1, unlike Unity, which applies forces in its
			// physics step using the body's mass.
			velocity = new Vector2 (velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
		}
	}

	public class Collider2D : Component {
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class HingeJoint2D : Component {
	}

	public static class Physics2D {
		static HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)> ();

		public static void IgnoreCollision (Collider2D collider1, Collider2D collider2) {
			ignored.Add ((collider1, collider2));
		}

		public static bool GetIgnoreCollision (Collider2D collider1, Collider2D collider2) {
			return ignored.Contains ((collider1, collider2)) || ignored.Contains ((collider2, collider1));
		}
	}

	public class SpriteRenderer : Component {
		public Color color;
		public Sprite sprite;
	}

	public class Sprite : Object {
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public class AudioClip : Object {
	}
}
