/*
 * Plays map scenes and checks the run itself: the picked car and the following camera, pushing
 * only while grounded, the delayed end of a run with its reward and bests, the stickman's release
 * and scoring, the platform, the portal and the obstacle, wreck sounds and engine pitch. No
 * physics runs, so contacts are sent by hand through SendMessage or the Trigger and Hit helpers.
 * Scenes.Play runs 50 frames per second, so times in the asserts are counted in 0.02 s frames.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	static PauseMenu Pause { get { return Scenes.Find<PauseMenu> ("PauseMenu"); } }

	static void Tilt (GameObject car) {
		// The z angle is kept in radians, so this tilts the car by 2 radians.
		car.transform.localRotation = Quaternion.EulerAngles (0, 0, 2);
	}

	static void AssertUpright (GameObject car) {
		// Quaternion has no Equals of its own, so this compares the stored angle field by field.
		Assert.Equal (Quaternion.EulerAngles (0, 0, 0), car.transform.localRotation);
	}

	[Fact]
	public void SpawnerShowsPickedCarAndCameraFollowsIt () {
		// Pref 3 picks car 3, which sits at index 2 in the spawner's array.
		PlayerPrefs.SetInt ("Cars", 3);
		Load (2);
		Spawner spawner = Scenes.Find<Spawner> ("Spawner");
		for (int i = 0; i < 10; i++) {
			Assert.Equal (i == 2, spawner.cars [i].activeSelf);
		}
		Car.transform.position = new Vector3 (10, 0, 0);
		Frame ();
		Vector3 eye = Camera.main.transform.position;
		// After one frame the camera has covered only part of the gap to x 10, since SmoothDamp
		// closes the share deltaTime / smoothTime of it each frame.
		Assert.InRange (eye.x, 0.5f, 9.5f);
		Scenes.Play (1);
		eye = Camera.main.transform.position;
		Assert.Equal (10, eye.x, 0.05f);
		Assert.Equal (0.75f, eye.y, 0.05f);
		Assert.Equal (-10, eye.z);
	}

	[Fact]
	public void CarIsPushedAlongItsFacingOnlyOnTheGround () {
		Load (2);
		GameObject car = Car;
		// Turning a quarter turn makes TransformDirection map the right direction (1, 0) to (0,
		// 1), so any push shows up in velocity.y.
		car.transform.localRotation = Quaternion.EulerAngles (0, 0, System.MathF.PI / 2);
		Spawner spawner = Scenes.Find<Spawner> ("Spawner");
		spawner.Go ();
		Scenes.Play (0.2f);
		// Go alone does not push the car because the wheel has not touched the ground yet.
		Assert.Equal (0, car.GetComponent<Rigidbody2D> ().velocity.magnitude);
		Trigger ("Wheel", GameObject.Find ("Ground"));
		Scenes.Play (0.2f);
		Vector2 velocity = car.GetComponent<Rigidbody2D> ().velocity;
		Assert.Equal (0, velocity.x, 0.01f);
		// AddForce adds force × 0.02 per frame, so the 10 frames of 0.2 s give 0.2 × power.
		Assert.Equal (0.2f * car.GetComponent<Cars> ().power, velocity.y, 0.01f);
		spawner.Stop ();
		Scenes.Play (0.2f);
		Assert.Equal (velocity, car.GetComponent<Rigidbody2D> ().velocity);
		// After the wheel leaves the ground, Go no longer changes the velocity.
		GameObject.Find ("Wheel").SendMessage ("OnTriggerExit2D", GameObject.Find ("Ground").GetComponent<Collider2D> ());
		spawner.Go ();
		Scenes.Play (0.2f);
		Assert.Equal (velocity, car.GetComponent<Rigidbody2D> ().velocity);
		// (300, 400) has magnitude 500, and one frame brings it down to 200.
		car.GetComponent<Rigidbody2D> ().velocity = new Vector2 (300, 400);
		Frame ();
		Assert.Equal (200, car.GetComponent<Rigidbody2D> ().velocity.magnitude, 0.01f);
	}

	/// <summary>
	/// 2.9 s is 145 frames and the extra 0.2 s makes 155, so the end must fall between 2.9 and 3.1
	/// s.
	/// </summary>
	static void AssertRunEndsThreeSecondsLater () {
		Scenes.Play (2.9f);
		Assert.False (Pause.PanelEnd.activeSelf);
		Scenes.Play (0.2f);
		Assert.True (Pause.PanelEnd.activeSelf);
	}

	[Fact]
	public void FinishEndsTheRunThreeSecondsLater () {
		Load (2);
		Car.GetComponent<Rigidbody2D> ().velocity = new Vector2 (10, 0);
		Trigger ("Finish", Car);
		AssertRunEndsThreeSecondsLater ();
	}

	[Fact]
	public void StandingStillAfterGoEndsEveryRunEvenAfterAFinish () {
		Load (2);
		Trigger ("Finish", Car);
		Scenes.Play (3.2f);
		Pause.MapMenu ();
		Scenes.Find<MapMenu> ("MapMenu").Map2 ();
		Frame ();
		Scenes.Play (3.2f);
		Assert.False (Pause.PanelEnd.activeSelf);
		Scenes.Find<Spawner> ("Spawner").Go ();
		AssertRunEndsThreeSecondsLater ();
	}

	[Fact]
	public void FigureIgnoresItsOwnPartsAndIsReleasedOnce () {
		Load (2);
		ignore figure = Scenes.Find<ignore> ("Stickman");
		// The stub checks ignored pairs in both orders, so the order of the two colliders here
		// does not matter.
		Assert.True (Physics2D.GetIgnoreCollision (figure.body1.GetComponent<Collider2D> (), figure.hend1.GetComponent<Collider2D> ()));
		Assert.True (Physics2D.GetIgnoreCollision (figure.leg2.GetComponent<Collider2D> (), figure.Bleg2.GetComponent<Collider2D> ()));
		Assert.False (Physics2D.GetIgnoreCollision (figure.Head.GetComponent<Collider2D> (), figure.body1.GetComponent<Collider2D> ()));
		// A ground contact leaves the parts kinematic, while a contact with the wheel releases
		// them all.
		Trigger ("Stickman", GameObject.Find ("Ground"));
		Assert.True (figure.Head.GetComponent<Rigidbody2D> ().isKinematic);
		Trigger ("Stickman", GameObject.Find ("Wheel"));
		foreach (Transform part in figure.kk) {
			Assert.False (part.GetComponent<Rigidbody2D> ().isKinematic);
			// The parts are set kinematic again so the car's later contact can show it does not
			// release them a second time.
			part.GetComponent<Rigidbody2D> ().isKinematic = true;
		}
		Trigger ("Stickman", Car);
		Assert.True (figure.Head.GetComponent<Rigidbody2D> ().isKinematic);
	}

	[Fact]
	public void PartsScoreFastHitsWithTheCarBonus () {
		// With car 7 picked, a hit at speed 3 scores 3 + 8 and one at 7.8 scores 7 + 8, while a
		// hit at 2.9 scores nothing.
		PlayerPrefs.SetInt ("Cars", 7);
		Load (2);
		GameObject head = GameObject.Find ("Head");
		SpriteRenderer sprite = head.GetComponent<SpriteRenderer> ();
		Hit (head, "Ground", 2.9f);
		Assert.Equal (0, PauseMenu.Score);
		Hit (head, "Ground", 3);
		Assert.Equal (3 + 8, PauseMenu.Score);
		Hit (GameObject.Find ("Bleg2"), "Ground", 7.8f);
		Assert.Equal (11 + 7 + 8, PauseMenu.Score);
		// A scoring hit turns the head dark red, and the colour is back to black after 1.1 s.
		Assert.Equal (new Color (0.6f, 0, 0), sprite.color);
		Scenes.Play (1.1f);
		Assert.Equal (new Color (0, 0, 0), sprite.color);
		// The expected colour stays black after these hits at speeds 5 and 1.
		Hit (head, "Ground", 5);
		Hit (head, "Ground", 1);
		Assert.Equal (new Color (0, 0, 0), sprite.color);
	}

	/// <summary>
	/// Sets the static values the run's end reads, then lets one frame act on them.
	/// </summary>
	static void EndRun (int score) {
		PauseMenu.Score = score;
		Cars.Magof = true;
		Frame ();
	}

	[Fact]
	public void EndOfRunPaysRewardAndKeepsBestsOnce () {
		PlayerPrefs.SetInt ("Money", 100);
		Load (2);
		EndRun (300);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Pause.PanelEnd.activeSelf);
		Assert.Equal ("300", Pause.Score2.text);
		// Starting from 100 money, a score of 300 pays 23, giving 123.
		Assert.Equal ("23", Pause.MoneyMap.text);
		Assert.Equal ("300", Pause.HScore.text);
		Assert.Equal (123, PlayerPrefs.GetInt ("Money"));
		Assert.Equal (300, PlayerPrefs.GetInt ("HS1"));
		Assert.Equal (300, PlayerPrefs.GetInt ("HS"));
		Assert.Equal ("map 1", PlayerPrefs.GetString ("HSmap"));
		// A second frame after the end must not pay the reward again.
		Frame ();
		Assert.Equal (123, PlayerPrefs.GetInt ("Money"));
	}

	[Theory]
	[InlineData (189, 100)]
	[InlineData (190, 101)]
	public void RewardStartsAtScore190 (int score, int money) {
		PlayerPrefs.SetInt ("Money", 100);
		Load (2);
		EndRun (score);
		Assert.Equal (money, PlayerPrefs.GetInt ("Money"));
	}

	[Fact]
	public void LowerScoresKeepTheBests () {
		PlayerPrefs.SetInt ("HS1", 500);
		PlayerPrefs.SetInt ("HS", 1000);
		PlayerPrefs.SetString ("HSmap", "map 3");
		Load (2);
		EndRun (300);
		// 300 is below the map's best of 500, so 500 stays shown.
		Assert.Equal ("500", Pause.HScore.text);
		Pause.Replay ();
		Frame ();
		// 600 beats this map's 500 but not the overall best of 1000, so HS and HSmap keep their
		// values.
		EndRun (600);
		Assert.Equal (600, PlayerPrefs.GetInt ("HS1"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("HS"));
		Assert.Equal ("map 3", PlayerPrefs.GetString ("HSmap"));
	}

	[Fact]
	public void PauseMenuPausesReplaysAndFlipsOnce () {
		// Build index 4 is map 3.
		Load (4);
		PauseMenu pause = Pause;
		pause.OnPause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (pause.PanelPause.activeSelf);
		Assert.False (pause.PanelGame.activeSelf);
		pause.DnPause ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (pause.PanelPause.activeSelf);
		Assert.True (pause.PanelGame.activeSelf);
		Tilt (Car);
		pause.Ref180 ();
		AssertUpright (Car);
		Assert.False (pause.BTNRef180.activeSelf);
		// Ref180 works once per run: its button is hidden after the first flip, and a second tilt
		// stays.
		Tilt (Car);
		pause.Ref180 ();
		Assert.NotEqual (Quaternion.EulerAngles (0, 0, 0), Car.transform.localRotation);
		pause.Replay ();
		Assert.Equal (4, Application.loadedLevel);
		// Replay reloaded the scene, so the pause menu is looked up again.
		Scenes.Find<PauseMenu> ("PauseMenu").MapMenu ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void PortalAndRef180ZoneSetTheCarUpright () {
		Load (2);
		GameObject car = Car;
		Tilt (car);
		// A ground contact does not move the car, which stays at the origin.
		Trigger ("Portal", GameObject.Find ("Ground"));
		Assert.Equal (Vector3.zero, car.transform.position);
		Trigger ("Portal", car);
		Assert.Equal (new Vector3 (40, 6, 0), car.transform.position);
		AssertUpright (car);
		// The flip zone rights the car on every entry, unlike the pause menu's one flip.
		for (int i = 0; i < 2; i++) {
			Tilt (car);
			Trigger ("Ref180Zone", car);
			AssertUpright (car);
		}
	}

	[Fact]
	public void PorsMovesBetweenItsLimits () {
		Load (2);
		Pors platform = Scenes.Find<Pors> ("Pors");
		Assert.Equal (0.04f, platform.transform.position.y, 0.001f);
		Scenes.Play (2.1f);
		Assert.True (platform.down);
		Assert.False (platform.up);
		// After 2.1 s more the platform has turned downward near its upper limit, about y 3.8.
		Assert.InRange (platform.transform.position.y, 3.7f, 3.9f);
		Scenes.Play (2.1f);
		Assert.True (platform.up);
		Assert.InRange (platform.transform.position.y, 0.1f, 0.5f);
	}

	[Fact]
	public void PaprigunGoesOnContactWithTheCar () {
		Load (2);
		GameObject obstacle = GameObject.Find ("Paprigun");
		obstacle.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find ("Ground") });
		Assert.NotNull (GameObject.Find ("Paprigun"));
		obstacle.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find ("Wheel") });
		// Destroy removes the object from the scene list, so Find gives null.
		Assert.Null (GameObject.Find ("Paprigun"));
	}

	[Fact]
	public void HardHitsWreckTheCarAndPlaySounds () {
		Load (2);
		GameObject car = Car;
		AudioSource sound = car.GetComponent<AudioSource> ();
		Sprite body = car.GetComponent<SpriteRenderer> ().sprite;
		// Ground hits at 3 play nothing; 20 plays Met but keeps the body sprite; 21 also swaps in
		// the wreck sprite Des.
		Hit (car, "Ground", 3);
		Assert.False (sound.isPlaying);
		Hit (car, "Ground", 20);
		Assert.Equal (body, car.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (car.GetComponent<Sounds> ().Met, sound.clip);
		Assert.True (sound.isPlaying);
		Hit (car, "Ground", 21);
		Assert.Equal (car.GetComponent<SANSUG> ().Des, car.GetComponent<SpriteRenderer> ().sprite);
		// Hitting the head plays Met at speed 5 and Stick from speed 6.
		Hit (car, "Head", 5);
		Assert.Equal (car.GetComponent<Sounds> ().Met, sound.clip);
		Hit (car, "Head", 6);
		Assert.Equal (car.GetComponent<Sounds> ().Stick, sound.clip);
	}

	[Theory]
	[InlineData (15, 1.5f)]
	[InlineData (0, 0.1f)]
	[InlineData (50, 3)]
	public void EnginePitchFollowsSpeed (float speed, float pitch) {
		Load (2);
		Car.GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed, 0);
		Frame ();
		Assert.Equal (pitch, Scenes.Find<AudioSource> ("CarSound").pitch, 0.001f);
	}
}
