/*
 * Resets the rotation of anything tagged Player that enters this trigger to zero.
 */
using UnityEngine;

public class Ref180 : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "Player") {
			col.transform.localRotation = Quaternion.EulerAngles (0, 0, 0);
		}
	}
}
