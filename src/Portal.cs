/*
 * Sends anything tagged Player that enters this trigger to ToPos, with z forced to 0, and resets
 * its rotation to zero.
 */
using UnityEngine;

public class Portal : MonoBehaviour {
	public Vector3 ToPos;
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "Player") {
			col.transform.localPosition = new Vector3 (ToPos.x, ToPos.y, 0);
			col.transform.localRotation = Quaternion.EulerAngles (0, 0, 0);
			
		}
	}
}
