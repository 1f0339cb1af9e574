// Plays the scene files' part: the build's scenes in order, each creating its objects and filling
// their fields as the scene would. Sprites and clips are blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Start () {
		// The build indices are 0 for the main menu, 1 for the map menu and n + 1 for map n, so
		// Map1 is index 2 and Map10 is index 11.
		List<(string name, Action create)> buildOrder = new List<(string name, Action create)> { ("MainMenu", MainMenuScene), ("MapMenu", MapMenuScene) };
		for (int map = 1; map <= 10; map++) {
			// The for loop has one map variable for all passes, so without this copy every lambda
			// would see its last value, 11.
			int myMap = map;
			buildOrder.Add (("Map" + map, () => MapScene (myMap)));
		}
		Engine.Start (buildOrder);
	}

	/// <summary>
	/// Only active objects are searched, and a name with no match gives null from GameObject.Find,
	/// so the GetComponent call then throws a NullReferenceException.
	/// </summary>
	public static T Find<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	// Runs frames of 0.02 s for the given time.
	public static void Play (float seconds) {
		// Rounding turns seconds into whole 0.02 s frames despite float error: 1 s gives 50
		// frames, 2.9 s gives 145 and 3.2 s gives 160.
		for (int frame = 0; frame < MathF.Round (seconds * 50); frame++) {
			Engine.Frame (0.02f);
		}
	}

	static Text Label (string name) {
		return new GameObject (name).AddComponent<Text> ();
	}

	/// <summary>
	/// The collider is what callers fetch with GetComponent&lt;Collider2D&gt; when they pass this
	/// object as the other party of a trigger or collision.
	/// </summary>
	static GameObject Solid (string name, string tag) {
		GameObject solid = new GameObject (name) { tag = tag };
		solid.AddComponent<Collider2D> ();
		return solid;
	}

	static void Ads () {
		GameObject ads = new GameObject ("ADS");
		// Each menu and map scene calls this, so every scene has its own ADS whose provider list
		// holds just the AdMob component on the same object.
		ads.AddComponent<ADS> ().adsList = new List<AdTemplate> { ads.AddComponent<AdMob> () };
	}

	static void MainMenuScene () {
		// Camera.main finds the camera through the MainCamera tag, so the tag is needed.
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		MainMenu menu = new GameObject ("MainMenu").AddComponent<MainMenu> ();
		menu.Money = Label ("Money");
		menu.HightScoreMap = Label ("HightScoreMap");
		menu.HightScore = Label ("HightScore");
		menu.CarPanel = new GameObject ("CarPanel");
		menu.SettingsPanel = new GameObject ("SettingsPanel");
		// cars[i - 1] holds Car i, so car 1 is at index 0.
		menu.cars = new GameObject [10];
		for (int i = 1; i <= 10; i++) {
			menu.cars [i - 1] = new GameObject ("Car" + i);
		}
		menu.zoomCam = new GameObject ("ZoomSlider").AddComponent<Slider> ();
		// Buttons and locks exist for cars 2 to 10 only, so car 1 has no lock.
		for (int i = 2; i <= 10; i++) {
			BTNCarMenu button = new GameObject ("BTNCar" + i).AddComponent<BTNCarMenu> ();
			button.i = i;
			button.key = new GameObject ("CarLock" + i);
		}
		// The Text is added before RUSENG on the same object, where the label's textChenge is read
		// from.
		GameObject label = new GameObject ("PlayLabel");
		label.AddComponent<Text> ();
		RUSENG language = label.AddComponent<RUSENG> ();
		language.RusText = "Играть";
		language.EngText = "Play";
		Ads ();
	}

	static void MapMenuScene () {
		new GameObject ("MapMenu").AddComponent<MapMenu> ().Money = Label ("Money");
		for (int i = 1; i <= 10; i++) {
			BTNMapMenu button = new GameObject ("BTNMap" + i).AddComponent<BTNMapMenu> ();
			button.i = i;
			button.key = new GameObject ("MapLock" + i);
		}
		new GameObject ("Back").AddComponent<LoadScene> ();
		Ads ();
	}

	static void MapScene (int myMap) {
		GameObject eye = new GameObject ("Main Camera") { tag = "MainCamera" };
		// LevelTests expects the camera's z to stay at -10 while it follows the car.
		eye.transform.position = new Vector3 (0, 0, -10);
		eye.AddComponent<Camera> ();
		eye.AddComponent<SmoothCamera> ();
		eye.AddComponent<ZoomCamera> ();

		Spawner spawner = new GameObject ("Spawner").AddComponent<Spawner> ();
		spawner.cars = new GameObject [10];
		for (int i = 1; i <= 10; i++) {
			// The chained assignment stores the car in the array and in the local at once; every
			// car is tagged Player.
			GameObject car = spawner.cars [i - 1] = Solid ("Car" + i, "Player");
			car.AddComponent<Rigidbody2D> ();
			car.AddComponent<SpriteRenderer> ();
			car.AddComponent<AudioSource> ();
			// Power rises by 5 per car: car 1 gets 25, car 7 gets 55 and car 10 gets 70.
			car.AddComponent<Cars> ().power = 20 + 5 * i;
			Sounds sounds = car.AddComponent<Sounds> ();
			sounds.Met = new AudioClip ();
			sounds.Stick = new AudioClip ();
			SANSUG wreck = car.AddComponent<SANSUG> ();
			wreck.Des = new Sprite ();
			wreck.car = car;
		}
		// A single wheel serves all ten cars.
		Solid ("Wheel", "Wheel").AddComponent<IsGrounded> ();
		GameObject engine = new GameObject ("CarSound");
		engine.AddComponent<AudioSource> ();
		engine.AddComponent<CarSound> ();

		PauseMenu pause = new GameObject ("PauseMenu").AddComponent<PauseMenu> ();
		pause.Score1 = Label ("Score1");
		pause.Score2 = Label ("Score2");
		pause.HScore = Label ("HScore");
		pause.MoneyMap = Label ("MoneyMap");
		pause.Money = Label ("Money");
		pause.PanelEnd = new GameObject ("PanelEnd");
		pause.PanelPause = new GameObject ("PanelPause");
		pause.PanelGame = new GameObject ("PanelGame");
		pause.BTNRef180 = new GameObject ("BTNRef180");
		pause.myMap = myMap;

		ignore figure = Solid ("Stickman", "Stickman").AddComponent<ignore> ();
		// The order matters: the fields set below take kk[0] to kk[10] by position, with Head
		// first.
		string[] parts = { "Head", "body1", "body2", "hend1", "hend2", "Bhend1", "Bhend2", "leg1", "leg2", "Bleg1", "Bleg2" };
		Transform[] kk = figure.kk = new Transform [parts.Length];
		for (int i = 0; i < parts.Length; i++) {
			// Parts are tagged StickmanSound while the whole figure is tagged Stickman.
			GameObject part = Solid (parts [i], "StickmanSound");
			part.AddComponent<Rigidbody2D> ().isKinematic = true;
			part.AddComponent<SpriteRenderer> ();
			part.AddComponent<HingeJoint2D> ();
			RagDoll doll = part.AddComponent<RagDoll> ();
			// The flags come from the name, so "Bhend1".EndsWith("hend1") marks Bhend1 as isHend1
			// like hend1, and "body1" and "body2" both get isBody.
			doll.isHead = parts [i] == "Head";
			doll.isBody = parts [i].StartsWith ("body");
			doll.isHend1 = parts [i].EndsWith ("hend1");
			doll.isHend2 = parts [i].EndsWith ("hend2");
			doll.isLeg1 = parts [i].EndsWith ("leg1");
			doll.isLeg2 = parts [i].EndsWith ("leg2");
			kk [i] = part.transform;
		}
		figure.Head = kk [0];
		figure.body1 = kk [1];
		figure.body2 = kk [2];
		figure.hend1 = kk [3];
		figure.hend2 = kk [4];
		figure.Bhend1 = kk [5];
		figure.Bhend2 = kk [6];
		figure.leg1 = kk [7];
		figure.leg2 = kk [8];
		figure.Bleg1 = kk [9];
		figure.Bleg2 = kk [10];

		Solid ("Ground", "Ground");
		Solid ("Finish", "Untagged").AddComponent<EndScript> ();
		// PortalAndRef180ZoneSetTheCarUpright expects a car entering the portal to be moved to
		// this position.
		Solid ("Portal", "Untagged").AddComponent<Portal> ().ToPos = new Vector3 (40, 6, 0);
		Solid ("Ref180Zone", "Untagged").AddComponent<Ref180> ();
		// With speed 2, the first frame of 0.02 s lifts the platform to y 0.04, which
		// PorsMovesBetweenItsLimits checks.
		Pors platform = Solid ("Pors", "Untagged").AddComponent<Pors> ();
		platform.up = true;
		platform.up2 = new Vector3 (0, 4, 0);
		platform.speed = 2;
		Solid ("Paprigun", "Untagged").AddComponent<Paprigun> ();
		Ads ();
	}
}
