// The project's start: loads the main menu and presses the buttons as a player would, printing
// after each step what the screen shows.
using System;
using CaramelAds;
using UnityEngine;

// Scripts get their Start call only from Engine.Frame, so a frame follows each scene load and each
// press whose result is read back.
Scenes.Start ();
Engine.Frame (0.02f);
MainMenu menu = Scenes.Find<MainMenu> ("MainMenu");
ShowMenu ("Main menu");

menu.ShowVideo ();
Engine.Frame (0.02f);
ShowMenu ("Video reward");

// The first Car2 press buys car 2 with the video reward's money and the second, now that it is
// owned, picks it, as CarsAreBoughtForTheirPriceThenPicked expects for every car.
menu.ChooseCarOpen ();
menu.Car2 ();
Engine.Frame (0.02f);
Console.WriteLine ("Car 2 bought: money " + menu.Money.text + ", lock shown " + Scenes.Find<BTNCarMenu> ("BTNCar2").key.activeSelf);
menu.Car2 ();
Console.WriteLine ("Car 2 picked: shown " + menu.cars [1].activeSelf + ", car 1 shown " + menu.cars [0].activeSelf + ", panel open " + menu.CarPanel.activeSelf);

menu.SettingsOpen ();
// Zoom reads the slider, so its value is set before the call.
menu.zoomCam.value = 0.6f;
menu.Zoom ();
menu.Eng ();
Engine.Frame (0.02f);
Console.WriteLine ("Settings: zoom " + PlayerPrefs.GetInt ("CamZoom") + ", camera size " + Camera.main.orthographicSize + ", label " + Scenes.Find<RUSENG> ("PlayLabel").textChenge.text);
menu.SettingsClosed ();

// PlayBtn loads build index 1, the map menu, and Map1 loads index 2.
menu.PlayBtn ();
Engine.Frame (0.02f);
Console.WriteLine ("Map menu: money " + Scenes.Find<MapMenu> ("MapMenu").Money.text);
Scenes.Find<MapMenu> ("MapMenu").Map1 ();
Engine.Frame (0.02f);
// FindGameObjectWithTag returns the first active object with the tag, and all ten cars are tagged
// Player, so this relies on only the picked car staying active.
GameObject car = GameObject.FindGameObjectWithTag ("Player");
Console.WriteLine ("Map1: " + car.name + " on the road, camera size " + Camera.main.orthographicSize + ", banner up " + CaramelNative.IsBannerShown ());

GameObject ground = GameObject.Find ("Ground");
// No physics runs, so the wheel's contact with the ground is sent by hand; the car is pushed only
// while grounded and after Go.
GameObject.Find ("Wheel").SendMessage ("OnTriggerEnter2D", ground.GetComponent<Collider2D> ());
Scenes.Find<Spawner> ("Spawner").Go ();
// One second is 50 frames of 0.02 s.
Scenes.Play (1);
Console.WriteLine ("Go for 1 s: speed " + car.GetComponent<Rigidbody2D> ().velocity.magnitude + ", engine pitch " + Scenes.Find<AudioSource> ("CarSound").pitch);

ignore figure = Scenes.Find<ignore> ("Stickman");
figure.gameObject.SendMessage ("OnTriggerEnter2D", car.GetComponent<Collider2D> ());
// Each part gets its own speed, from 15 upward, before a ground collision is sent to it, so the
// score read below comes from those hits.
for (int i = 0; i < figure.kk.Length; i++) {
	figure.kk [i].GetComponent<Rigidbody2D> ().velocity = new Vector2 (15 + i, 0);
}
Engine.Frame (0.02f);
foreach (Transform part in figure.kk) {
	part.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = ground });
}
Engine.Frame (0.02f);
Console.WriteLine ("Figure struck: released " + !figure.Head.GetComponent<Rigidbody2D> ().isKinematic + ", score " + Scenes.Find<UnityEngine.UI.Text> ("Score1").text);

Scenes.Find<Spawner> ("Spawner").Stop ();
// LevelTests expects the end panel about three seconds after the finish, between 2.9 and 3.1 s, so
// 3.2 s is played.
GameObject.Find ("Finish").SendMessage ("OnTriggerEnter2D", car.GetComponent<Collider2D> ());
Scenes.Play (3.2f);
PauseMenu pause = Scenes.Find<PauseMenu> ("PauseMenu");
Console.WriteLine ("End panel shown " + pause.PanelEnd.activeSelf + ": score " + pause.Score2.text + ", reward " + pause.MoneyMap.text + ", best " + pause.HScore.text);

// ADSIF counts scenes in the ADS pref; AdsTests sees the count go 0, 1, 0 and an interstitial
// loaded when it wraps.
Scenes.Find<ADS> ("ADS").ADSIF ();
Console.WriteLine ("Ad check: scene count " + PlayerPrefs.GetInt ("ADS") + ", interstitial loaded " + CaramelNative.IsLoaded ());

pause.MapMenu ();
Engine.Frame (0.02f);
Scenes.Find<MapMenu> ("MapMenu").MainMenu ();
Engine.Frame (0.02f);
ShowMenu ("Back in the main menu");

// The menu is looked up again on each call because loading a scene clears the object list, so an
// earlier reference would belong to a scene that is gone.
void ShowMenu (string step) {
	MainMenu shown = Scenes.Find<MainMenu> ("MainMenu");
	Console.WriteLine (step + ": money " + shown.Money.text + ", best " + shown.HightScore.text + " on " + shown.HightScoreMap.text + ", banner up " + CaramelNative.IsBannerShown ());
}
