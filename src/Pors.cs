/*
 * Moves the object up and down in local space between down2.y and up2.y at speed units per second,
 * turning around at each limit. Only the y parts of up2 and down2 are used.
 */
using UnityEngine;

public class Pors : MonoBehaviour {
	public bool up;
	public bool down;
	public Vector3 up2;
	public Vector3 down2;
	public int speed;
	// Use this for initialization
	void Start () {
		// An object set to move up starts at the lower limit, and one set to move down starts at
		// the upper limit.
		if (up == true) {
			transform.localPosition = new Vector3 (transform.localPosition.x, down2.y, transform.localPosition.z);
		}
		if (down == true) {
			transform.localPosition = new Vector3(transform.localPosition.x, up2.y, transform.localPosition.z);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (up == true) {
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y+speed*Time.deltaTime, transform.localPosition.z);
		}
		if (down == true) {
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y-speed*Time.deltaTime, transform.localPosition.z);
		
		}
		if (transform.localPosition.y >= up2.y) {
			up = false;
			down = true;
		}
		if (transform.localPosition.y <= down2.y) {
			down = false;
			up = true;
		}
	}
}
