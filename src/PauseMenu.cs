/*
 * Runs the HUD, pause and end screens for one map. Score is a static total that scripts such as
 * RagDoll add to, and Start resets it to 0. When the static flag Cars.Magof turns true, Update
 * stops time, pays out money and saves the best scores.
 */
using UnityEngine;

using UnityEngine.UI;
public class PauseMenu : MonoBehaviour {
	public Text Score1;
	public Text Score2;
	public Text HScore;
	public Text MoneyMap;
	public Text Money;
	
	public GameObject PanelEnd;
	public GameObject PanelPause;
	public GameObject PanelGame;
	public GameObject BTNRef180;

	public int myMap;

	public static int Score;


	public bool isRef180;
	// Use this for initialization
	void Start () {
		Score = 0;
		Time.timeScale = 1;
		isRef180 = false;
		PanelEnd.SetActive (false);
		PanelPause.SetActive (false);
		PanelGame.SetActive (true);
		BTNRef180.SetActive (true);
		
	}
	
	// Update is called once per frame
	void Update () {
		Money.text = PlayerPrefs.GetInt ("Money").ToString ();
		Score1.text = Score.ToString ();
		if (Cars.Magof == true) {
			Time.timeScale = 0;
			PanelEnd.SetActive (true);
			Score2.text = Score.ToString ();
			
			// The reward is Score / 5 - 37 in integer math and is paid only when positive. Score
			// 300 gives 60 - 37 = 23, while 185 or less gives nothing.
			if (Score != 0 && Score / 5 - 37 >0) {
				MoneyMap.text = (Score / 5 - 37).ToString ();
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + ((Score / 5) - 37));
			}
			if (PlayerPrefs.GetInt ("HS"+myMap) < Score) {
				PlayerPrefs.SetInt ("HS" + myMap, Score);
			}
			if (PlayerPrefs.GetInt ("HS") < PlayerPrefs.GetInt ("HS" + myMap)) {
				PlayerPrefs.SetInt ("HS", PlayerPrefs.GetInt ("HS" + myMap));
				PlayerPrefs.SetString ("HSmap", "map "+ myMap );
			}
			HScore.text = (PlayerPrefs.GetInt ("HS" + myMap)).ToString ();
			// Clearing the flag stops the payout from repeating every frame while the end panel is
			// shown.
			Cars.Magof = false;
		}
	}
	//Кнопка переворота
	public void Ref180 () {
		// Usable once per run: it resets the player's rotation to zero and hides its button.
		if (isRef180 == false) {
		GameObject PlayerObj = GameObject.FindGameObjectWithTag("Player");
			PlayerObj.transform.localRotation = Quaternion.EulerAngles (0, 0, 0);
			isRef180 = true;
			BTNRef180.SetActive (false);
		}
	}
	public void OnPause () {
		PanelPause.SetActive (true);
		PanelGame.SetActive (false);
		Time.timeScale = 0;
	}
	public void DnPause () {
		PanelPause.SetActive (false);
		PanelGame.SetActive (true);
		Time.timeScale = 1;
	}
	public void Replay () {
		// Reloads this map by build index myMap + 1, so map N sits at index N + 1.
		Application.LoadLevel (myMap+1);

	}
	public void MapMenu () {
		Application.LoadLevel (1);
	}
}
