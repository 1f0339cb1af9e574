using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts' statics and PlayerPrefs are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from empty PlayerPrefs, the pedal up and the wheel off the ground.
public abstract class SceneTest {
	protected SceneTest () {
		PlayerPrefs.DeleteAll ();
		Cars.go = false;
		Cars.isground = false;
	}

	// Starts the game at the main menu, as the example does, and then loads the given scene.
	protected static void Load (int scene) {
		Scenes.Start ();
		Frame ();
		if (scene > 0) {
			SceneManager.LoadScene (scene);
			Frame ();
		}
	}

	protected static void Frame () {
		Engine.Frame (0.02f);
	}

	protected static GameObject Car { get { return GameObject.FindGameObjectWithTag ("Player"); } }

	protected static void Trigger (string zone, GameObject other) {
		GameObject.Find (zone).SendMessage ("OnTriggerEnter2D", other.GetComponent<Collider2D> ());
	}

	protected static void Hit (GameObject target, string otherName, float speed) {
		target.GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed, 0);
		Frame ();
		target.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find (otherName) });
	}
}
