/*
 * Runs the main menu. Start fills in default save values in PlayerPrefs, shows the selected car
 * and restores the camera zoom, and Update copies money and the best score into text fields every
 * frame. All state lives in PlayerPrefs, so other scenes read the selected car ("Cars"), the money
 * and the language through the same keys. UI buttons call the public methods. Each CarN method
 * either buys a car with money or, once the car is owned, selects it through SetCar and closes the
 * car panel.
 */
using UnityEngine;
using UnityEngine.UI;




public class MainMenu : MonoBehaviour {
	public Text Money;
	public Text HightScoreMap;
	public Text HightScore;
	public GameObject CarPanel;
	public GameObject SettingsPanel;
	public GameObject[] cars;
	public Slider zoomCam;
	string appKey = "YOUR_APP_KEY";








	void Start () {
		// GetInt returns 0 for a missing key, so a first launch stores car 1. SetCar needs this
		// because it indexes cars with Cars - 1.
		if (PlayerPrefs.GetInt("Cars") == 0) {
			PlayerPrefs.SetInt("Cars", 1);
		}
		// Time scale carries over between scenes, and the in-game pause and end screens set it to
		// 0, so it is set back to 1 here.
		Time.timeScale = 1;
		SetCar ();
		CarPanel.SetActive(false);
		SettingsPanel.SetActive(false);
		if (PlayerPrefs.GetInt("Money") < 0) {
			PlayerPrefs.SetInt("Money", 0);
		}
		// An empty string means the key was never set. "map 1" is then shown as the best-score map
		// until a run beats it.
		if (PlayerPrefs.GetString("HSmap")==string.Empty) {
			PlayerPrefs.SetString ("HSmap", "map 1");


		}
		if (PlayerPrefs.GetInt("Map1") == 0) {
			PlayerPrefs.SetInt("Map1", 1);
		}
		// CamZoom 0 to 4 gives orthographic size 5 to 9, the same table Zoom writes. A missing key
		// reads as 0 and gives size 5, and any other value leaves the camera size unchanged.
		if (PlayerPrefs.GetInt("CamZoom") == 0) {
			Camera.main.orthographicSize = 5;

		}

		if (PlayerPrefs.GetInt("CamZoom") == 1) {
			Camera.main.orthographicSize = 6;

		}
		if (PlayerPrefs.GetInt("CamZoom") == 2) {
			Camera.main.orthographicSize = 7;

		}
		if (PlayerPrefs.GetInt("CamZoom") == 3) {
			Camera.main.orthographicSize = 8;

		}
		if (PlayerPrefs.GetInt("CamZoom") == 4) {
			Camera.main.orthographicSize = 9;

		}

		// Moves the slider back to the raw value that Zoom saved under Campos next to CamZoom.
		zoomCam.value = PlayerPrefs.GetFloat ("Campos");

	}

	//Выбор машины
	public void SetCar() {
		// Hides every car model, then shows the one at index Cars - 1, so car 1 is cars[0]. Cars
		// must stay between 1 and cars.Length.
		for (int i = 0; i < cars.Length; i++) {
			cars [i].SetActive (false);
		}
		cars [PlayerPrefs.GetInt ("Cars") - 1].SetActive (true);
	}

	//для паблика в вк 
	public void S1() {

		Application.OpenURL ("http://studio.example");


	}
	public void S2() {
		Application.OpenURL ("http://social.example/studio-page");


		
	}
	public void S3() {
		Application.OpenURL ("https://video.example/channel/studio-channel/videos");
		
	}


	void Update () {
		// Refreshed every frame, so purchases and the ShowVideo grant show up at once.
		Money.text = PlayerPrefs.GetInt ("Money").ToString ();
		HightScoreMap.text = PlayerPrefs.GetString ("HSmap");
		HightScore.text = PlayerPrefs.GetInt ("HS").ToString ();
	}

	public void ShowVideo(){
		// Adds 50000 to the saved money total.
		PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")+50000);
	}
	public void PlayBtn () {
		// Loads build index 1; the map menu returns here with index 0.
		Application.LoadLevel (1);
	
	}
	public void ChooseCarOpen () {
		CarPanel.SetActive (true);
	}
	public void ChooseCarClose () {
		CarPanel.SetActive(false);
	
	}
	public void SettingsOpen(){
		SettingsPanel.SetActive (true);
	
	}
	public void SettingsClosed(){
		SettingsPanel.SetActive (false);
	}
	//Выбор языка
	public void Rus() {
		// RUSENG shows RusText when Language is 0 and EngText otherwise, and it reads 1 when the
		// key is unset.
		PlayerPrefs.SetInt ("Language", 0);
	}
	public void Eng() {
		PlayerPrefs.SetInt ("Language", 1);
	}

	//Приближение камеры в настройках
	public void Zoom() {
		// Sorts the slider value into five zoom steps and saves both the step and the raw value.
		// For example, 0.6 falls in [0.5, 0.7), so CamZoom becomes 2 and the size 7. Values
		// outside [0, 1.1) change nothing.
		if (zoomCam.value >= 0 && zoomCam.value < 0.3f) {
			PlayerPrefs.SetInt ("CamZoom", 0);
			PlayerPrefs.SetFloat ("Campos", zoomCam.value);
			Camera.main.orthographicSize = 5;

		}
		if (zoomCam.value >= 0.3f && zoomCam.value < 0.5f) {
			PlayerPrefs.SetInt ("CamZoom", 1);
			PlayerPrefs.SetFloat ("Campos", zoomCam.value);
			Camera.main.orthographicSize = 6;
		}
		if (zoomCam.value >= 0.5f && zoomCam.value < 0.7f) {
			PlayerPrefs.SetInt ("CamZoom", 2);
			PlayerPrefs.SetFloat ("Campos", zoomCam.value);
			Camera.main.orthographicSize = 7;
		}
		if (zoomCam.value >= 0.7f && zoomCam.value < 0.9f) {
			PlayerPrefs.SetInt ("CamZoom", 3);
			PlayerPrefs.SetFloat ("Campos", zoomCam.value);
			Camera.main.orthographicSize = 8;
		}
		if (zoomCam.value >= 0.9f && zoomCam.value < 1.1f) {
		PlayerPrefs.SetInt ("CamZoom", 4);
			PlayerPrefs.SetFloat ("Campos", zoomCam.value);
			Camera.main.orthographicSize = 9;
		}
	}


	//Выбор машины
	public void Car1() {
		// Car 1 needs no purchase, so it is selected at once.
		PlayerPrefs.SetInt ("Cars", 1);
		SetCar ();
		ChooseCarClose ();
	}
	public void Car2() {
		// With enough money, the first press only buys: it takes the price and sets Car2 to 1
		// without selecting it. The next press finds the flag and selects the car. For example,
		// with 1200 money one press leaves 200 and marks Car2 owned. Without enough money nothing
		// happens.
		if (PlayerPrefs.GetInt ("Car2") == 1) {
			PlayerPrefs.SetInt ("Cars", 2);
			SetCar ();
			ChooseCarClose ();
		}
		else if (PlayerPrefs.GetInt ("Money") >= 1000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 1000);
			PlayerPrefs.SetInt ("Car2", 1);
				}
	}
	/// <summary>
	/// Cars 3 to 10 use the same buy-then-select pattern, with prices 2500, 4000, 8000, 15000,
	/// 30000, 50000, 75000 and 150000.
	/// </summary>
	public void Car3() {
		if (PlayerPrefs.GetInt ("Car3") == 1) {
			PlayerPrefs.SetInt ("Cars", 3);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 2500) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 2500);
			PlayerPrefs.SetInt ("Car3", 1);
		}
	}
	public void Car4() {
		if (PlayerPrefs.GetInt ("Car4") == 1) {
			PlayerPrefs.SetInt ("Cars", 4);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 4000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 4000);
			PlayerPrefs.SetInt ("Car4", 1);
		}
	}
	public void Car5() {
		if (PlayerPrefs.GetInt ("Car5") == 1) {
			PlayerPrefs.SetInt ("Cars", 5);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 8000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 8000);
			PlayerPrefs.SetInt ("Car5", 1);
		}
	}
	public void Car6() {
		if (PlayerPrefs.GetInt ("Car6") == 1) {
			PlayerPrefs.SetInt ("Cars", 6);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 15000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 15000);
			PlayerPrefs.SetInt ("Car6", 1);
		}
	}
	public void Car7() {
		if (PlayerPrefs.GetInt ("Car7") == 1) {
			PlayerPrefs.SetInt ("Cars", 7);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 30000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 30000);
			PlayerPrefs.SetInt ("Car7", 1);
		}
	}
	public void Car8() {
		if (PlayerPrefs.GetInt ("Car8") == 1) {
			PlayerPrefs.SetInt ("Cars", 8);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 50000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 50000);
			PlayerPrefs.SetInt ("Car8", 1);
		}
	}
	public void Car9() {
		if (PlayerPrefs.GetInt ("Car9") == 1) {
			PlayerPrefs.SetInt ("Cars", 9);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 75000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 75000);
			PlayerPrefs.SetInt ("Car9", 1);
		}
	}
	public void Car10() {
		if (PlayerPrefs.GetInt ("Car10") == 1) {
			PlayerPrefs.SetInt ("Cars", 10);
			SetCar ();
			ChooseCarClose ();
		} else if (PlayerPrefs.GetInt ("Money") >= 150000) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 150000);
			PlayerPrefs.SetInt ("Car10", 1);
		}
	}
}
