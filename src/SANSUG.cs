/*
 * Swaps the car's sprite to Des when this object hits Ground while the car moves faster than 20
 * units per second.
 */
using UnityEngine;

public class SANSUG : MonoBehaviour {
	public Sprite Des;
	public GameObject car;
	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Ground" ) {
			if (car.GetComponent<Rigidbody2D> ().velocity.magnitude > 20) {
					car.GetComponent<SpriteRenderer> ().sprite = Des;
			}
		}
	}
}
