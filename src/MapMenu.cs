/*
 * Map selection screen: it shows the saved money every frame and loads the scenes Map1 to Map10 by
 * name, or returns to the main menu at build index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapMenu : MonoBehaviour {
	public Text Money;

	// Update is called once per frame
	void Update () {
		Money.text = PlayerPrefs.GetInt ("Money").ToString ();
	}
	public void MainMenu() {
		Application.LoadLevel (0);
	}
	public void Map1() {
		// Scenes are loaded by name, so each map scene must be in the build settings under exactly
		// this name.
		Application.LoadLevel ("Map1");
	}
	public void Map2() {
		Application.LoadLevel ("Map2");
	}
	public void Map3() {
		Application.LoadLevel ("Map3");
	}
	public void Map4() {
		Application.LoadLevel ("Map4");
	}
	public void Map5() {
		Application.LoadLevel ("Map5");
	}
	public void Map6() {
		Application.LoadLevel ("Map6");
	}
	public void Map7() {
		Application.LoadLevel ("Map7");
	}
	public void Map8() {
		Application.LoadLevel ("Map8");
	}
	public void Map9() {
		Application.LoadLevel ("Map9");
	}
	public void Map10() {
		Application.LoadLevel ("Map10");
	}
}
