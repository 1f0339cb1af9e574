/*
 * Removes its own object when something tagged Player or Wheel collides with it.
 */
using UnityEngine;

public class Paprigun : MonoBehaviour {
	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "Wheel") {
			Destroy (gameObject);
		}
	}
}
