/*
 * Drives a 2D car and shares game state with other scripts through static flags. IsGrounded sets
 * isground, EndScript sets end and timerStart, and Update turns a long stop into Magof. Each frame
 * the car is pushed along its own facing while go and isground are set, and FixedUpdate caps its
 * speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cars : MonoBehaviour {
	public float maxSpeed = 200f;
	public static bool go;
	public static bool Magof;
	public static bool GameStart;
	public static bool isStop;
	public static bool timerStart;
	public float timer;

	public Transform car;

	public int power;
	public Vector2 force;
	private Vector3 trigfunction;
	public float mag;

	public static bool isground;
	public static bool end;
	// Use this for initialization
	void Start () {
		// Static fields outlive a scene, so these are cleared on each Start. go, isground and
		// isStop keep their earlier values.
		Magof = false;
		GameStart = false;
		timerStart = false;
		end = false;
		car = transform;
		
	}
	
	// Update is called once per frame
	void Update () {
		mag = GetComponent<Rigidbody2D> ().velocity.x;
		if (Magof == false && GameStart == true && end == false ) {
			if (GetComponent<Rigidbody2D> ().velocity.magnitude < 0.05f) {
				timerStart = true;
				Debug.Log ("OK");
			} else {
				timerStart = false;
			}
		}
		// timer is reset only after it passes 3 seconds, so separate stops add up. Once end is
		// true the stillness check no longer clears timerStart, so the timer runs on to Magof.
		if (timerStart == true) {
			timer+= 1 * Time.deltaTime;
			if (timer > 3) {
				timer = 0;
				timerStart = false;
				Magof = true;
			}
		}

		// The car's local right axis, in world space and dropped to 2D, gives the push direction.
		trigfunction = car.TransformDirection (Vector3.right);
		force.Set (trigfunction.x, trigfunction.y);

		if (go == true && isground == true) {
			GetComponent<Rigidbody2D> ().AddForce (force * power);
		} 

			
	}

	void FixedUpdate (){
		if (GetComponent<Rigidbody2D> ().velocity.magnitude > maxSpeed)
		{
			// Scales the velocity back to maxSpeed without changing its direction: (300, 400) with
			// maxSpeed 200 becomes (120, 160).
			GetComponent<Rigidbody2D> ().velocity = GetComponent<Rigidbody2D> ().velocity.normalized * maxSpeed;
		}
	}
}
