/*
 * Scores hits on one ragdoll body part. Update records the part's speed each frame. On a collision
 * at speed 3 or more, each set part flag adds the whole-number speed plus a car bonus to
 * PauseMenu.Score and tints the sprite dark red.
 */
using UnityEngine;

public class RagDoll : MonoBehaviour {

	public Rigidbody2D rb;
	public HingeJoint2D hg;
	public GameObject go;
	public float velosity;
	public float i;

	public bool isHead;
	public bool isHend1;
	public bool isHend2;
	public bool isBody;
	public bool isLeg1;
	public bool isLeg2;
	public bool dmg;
	public int CarCount;
	public int ScoreCarCount;

	void Start () {
		rb = GetComponent<Rigidbody2D> ();
		hg = GetComponent<HingeJoint2D> ();
		go = gameObject;
		// The bonus depends on the selected car: cars 1 to 4 give 0 to 3, and cars 5 to 10 give 5,
		// 6, 8, 9, 10 and 15. Any other value leaves the bonus at 0.
		CarCount = PlayerPrefs.GetInt ("Cars");
		if(CarCount == 1)  {
			ScoreCarCount = 0;
		}
		if(CarCount == 2)  {
			ScoreCarCount = 1;
		}
		if(CarCount == 3)  {
			ScoreCarCount = 2;
		}
		if(CarCount == 4)  {
			ScoreCarCount = 3;
		}
		if(CarCount == 5)  {
			ScoreCarCount = 5;
		}
		if(CarCount == 6)  {
			ScoreCarCount = 6;
		}
		if(CarCount == 7)  {
			ScoreCarCount = 8;
		}
		if(CarCount == 8)  {
			ScoreCarCount = 9;
		}
		if(CarCount == 9)  {
			ScoreCarCount = 10;
		}
		if(CarCount == 10)  {
			ScoreCarCount = 15;
		}
	
	}
	void OnCollisionEnter2D(Collision2D coll) {
		// velosity comes from the last Update. For example, speed 4.7 with car 5 adds 4 + 5 = 9
		// for each flag that is set.
		if (velosity >= 3) {
			if (isHead == true) {
				PauseMenu.Score += (int)velosity+ScoreCarCount;
				go.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0,0);
				dmg = true;
			}
			if (isHend1 == true) {
				PauseMenu.Score += (int)velosity+ScoreCarCount;
				go.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0,0);
				dmg = true;
			}
			if (isHend2 == true) {
				go.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0,0);
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			if (isLeg1 == true) {
				go.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0,0);
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			if (isLeg2 == true) {
				go.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0,0);
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			if (isBody == true) {
				go.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0,0);
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
		}
		else {
			// A soft hit sets the tint back to black at once.
			go.GetComponent<SpriteRenderer> ().color = new Color (0, 0,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		velosity = rb.velocity.magnitude;
		if (dmg == true) {
			// i counts seconds since the hit, and once it passes 1 the tint goes back to black.
			i += 1 * Time.deltaTime;
			if (i > 1) {
				dmg = false;
				i = 0;
				go.GetComponent<SpriteRenderer> ().color = new Color (0, 0,0);
			}
		}
	}
}
