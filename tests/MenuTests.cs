/*
 * Tests the main and map menus: defaults and labels built from PlayerPrefs, buying and picking
 * cars, the video reward, the panels, the zoom slider's bands and the camera size they give,
 * language labels, the social buttons and which scene each button loads. Most checks read
 * PlayerPrefs or the scene's objects after a button method and one frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	static MainMenu Menu { get { return Scenes.Find<MainMenu> ("MainMenu"); } }

	[Fact]
	public void FirstStartSetsDefaultsAndLabelsFollowPrefs () {
		// A negative money value is shown as 0, CamZoom 3 gives camera size 5 + 3 = 8, and the
		// slider starts at the saved Campos.
		PlayerPrefs.SetInt ("Money", -5);
		PlayerPrefs.SetInt ("CamZoom", 3);
		PlayerPrefs.SetFloat ("Campos", 0.8f);
		Load (0);
		Assert.Equal (1, PlayerPrefs.GetInt ("Cars"));
		Assert.True (Menu.cars [0].activeSelf);
		Assert.False (Menu.cars [1].activeSelf);
		Assert.Equal ("0", Menu.Money.text);
		Assert.Equal ("map 1", Menu.HightScoreMap.text);
		Assert.Equal (8, Camera.main.orthographicSize);
		Assert.Equal (0.8f, Menu.zoomCam.value);
		// HS is set after loading, so the label showing it proves it is refreshed each frame.
		PlayerPrefs.SetInt ("HS", 77);
		Frame ();
		Assert.Equal ("77", Menu.HightScore.text);
	}

	[Fact]
	public void CarsAreBoughtForTheirPriceThenPicked () {
		Load (0);
		MainMenu menu = Menu;
		// Both arrays run in step from car 2, so buy[n - 2] and prices[n - 2] belong to car n.
		Action[] buy = { menu.Car2, menu.Car3, menu.Car4, menu.Car5, menu.Car6, menu.Car7, menu.Car8, menu.Car9, menu.Car10 };
		int[] prices = { 1000, 2500, 4000, 8000, 15000, 30000, 50000, 75000, 150000 };
		for (int n = 2; n <= 10; n++) {
			// One short of the price leaves the car unbought and its lock shown.
			PlayerPrefs.SetInt ("Money", prices [n - 2] - 1);
			buy [n - 2] ();
			Frame ();
			Assert.Equal (0, PlayerPrefs.GetInt ("Car" + n));
			Assert.True (Scenes.Find<BTNCarMenu> ("BTNCar" + n).key.activeSelf);
			PlayerPrefs.SetInt ("Money", prices [n - 2]);
			buy [n - 2] ();
			Frame ();
			Assert.Equal (0, PlayerPrefs.GetInt ("Money"));
			Assert.False (Scenes.Find<BTNCarMenu> ("BTNCar" + n).key.activeSelf);
			// Buying a car does not pick it, so the pick stays car 1.
			Assert.Equal (1, PlayerPrefs.GetInt ("Cars"));
		}
		menu.ChooseCarOpen ();
		// Picking an owned car closes the panel and shows that car alone.
		menu.Car4 ();
		Assert.Equal (4, PlayerPrefs.GetInt ("Cars"));
		Assert.False (menu.CarPanel.activeSelf);
		for (int i = 0; i < 10; i++) {
			Assert.Equal (i == 3, menu.cars [i].activeSelf);
		}
		menu.Car1 ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Cars"));
		Assert.True (menu.cars [0].activeSelf);
	}

	[Fact]
	public void VideoRewardAddsMoney () {
		PlayerPrefs.SetInt ("Money", 10);
		Load (0);
		Menu.ShowVideo ();
		// The reward adds 50000 to the 10 already held.
		Assert.Equal (50010, PlayerPrefs.GetInt ("Money"));
	}

	[Fact]
	public void PanelsOpenAndClose () {
		Load (0);
		Menu.SettingsOpen ();
		Menu.ChooseCarOpen ();
		Assert.True (Menu.SettingsPanel.activeSelf && Menu.CarPanel.activeSelf);
		Menu.SettingsClosed ();
		Menu.ChooseCarClose ();
		Assert.False (Menu.SettingsPanel.activeSelf || Menu.CarPanel.activeSelf);
	}

	/// <summary>
	/// The slider values fall in five bands, 0 to 4, and each sets the camera size to 5 + band.
	/// </summary>
	[Theory]
	[InlineData (0f, 0)]
	[InlineData (0.3f, 1)]
	[InlineData (0.5f, 2)]
	[InlineData (0.7f, 3)]
	[InlineData (0.9f, 4)]
	public void ZoomBandsSetZoomPositionAndSize (float value, int zoom) {
		PlayerPrefs.SetInt ("CamZoom", 2);
		Load (0);
		Menu.zoomCam.value = value;
		Menu.Zoom ();
		Assert.Equal (zoom, PlayerPrefs.GetInt ("CamZoom"));
		Assert.Equal (value, PlayerPrefs.GetFloat ("Campos"));
		Assert.Equal (5 + zoom, Camera.main.orthographicSize);
	}

	[Theory]
	[InlineData (-0.1f)]
	[InlineData (1.1f)]
	public void ZoomOutsideEveryBandChangesNothing (float value) {
		PlayerPrefs.SetInt ("CamZoom", 2);
		PlayerPrefs.SetFloat ("Campos", 0.6f);
		Load (0);
		Menu.zoomCam.value = value;
		Menu.Zoom ();
		Assert.Equal (2, PlayerPrefs.GetInt ("CamZoom"));
		Assert.Equal (0.6f, PlayerPrefs.GetFloat ("Campos"));
		Assert.Equal (7, Camera.main.orthographicSize);
	}

	[Fact]
	public void LevelAppliesSavedZoom () {
		PlayerPrefs.SetInt ("CamZoom", 4);
		Load (2);
		// A map scene applies the saved zoom too: 5 + 4 = 9.
		Assert.Equal (9, Camera.main.orthographicSize);
	}

	[Fact]
	public void LanguageSwitchesLabels () {
		Load (0);
		RUSENG label = Scenes.Find<RUSENG> ("PlayLabel");
		Assert.Equal ("Play", label.textChenge.text);
		Menu.Rus ();
		// The label changes only after a frame.
		Frame ();
		Assert.Equal ("Играть", label.textChenge.text);
		Menu.Eng ();
		Frame ();
		Assert.Equal ("Play", label.textChenge.text);
	}

	[Fact]
	public void SocialButtonsOpenTheirAddresses () {
		Load (0);
		TextWriter console = Console.Out;
		StringWriter opened = new StringWriter ();
		Console.SetOut (opened);
		Menu.S1 ();
		Menu.S2 ();
		Menu.S3 ();
		// The console is restored before asserting, since a failed assert throws and would leave
		// it redirected.
		Console.SetOut (console);
		Assert.Equal (new[] { "Open http://studio.example", "Open http://social.example/studio-page", "Open https://video.example/channel/studio-channel/videos" }, opened.ToString ().TrimEnd ().Split (Environment.NewLine));
	}

	[Fact]
	public void MenusLoadTheirScenes () {
		PlayerPrefs.SetInt ("Money", 321);
		Load (0);
		Menu.PlayBtn ();
		Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("321", Scenes.Find<MapMenu> ("MapMenu").Money.text);
		for (int i = 1; i <= 10; i++) {
			Assert.False (Scenes.Find<BTNMapMenu> ("BTNMap" + i).key.activeSelf);
		}
		MapMenu maps = Scenes.Find<MapMenu> ("MapMenu");
		Action[] open = { maps.Map1, maps.Map2, maps.Map3, maps.Map4, maps.Map5, maps.Map6, maps.Map7, maps.Map8, maps.Map9, maps.Map10 };
		for (int map = 1; map <= 10; map++) {
			open [map - 1] ();
			Frame ();
			// Map n loads build index n + 1 and its pause menu receives n.
			Assert.Equal (map + 1, Application.loadedLevel);
			Assert.Equal (map, Scenes.Find<PauseMenu> ("PauseMenu").myMap);
		}
		Scenes.Find<PauseMenu> ("PauseMenu").MapMenu ();
		Scenes.Find<MapMenu> ("MapMenu").MainMenu ();
		Assert.Equal (0, Application.loadedLevel);
		Menu.PlayBtn ();
		// Back in the map menu returns to the main menu, index 0.
		Scenes.Find<LoadScene> ("Back").Load ();
		Assert.Equal (0, Application.loadedLevel);
	}
}
