using UnityEngine;
using UnityEngine.UI;

public class RUSENG : MonoBehaviour {
	public Text textChenge;
	public string RusText;
	public string EngText;
	// Use this for initialization
	void Start () {
		textChenge = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// An unset key counts as English. It is reapplied every frame, so a switch shows without
		// reload.
		if (PlayerPrefs.GetInt ("Language", 1) == 0) {
			textChenge.text = RusText;
		} else {
			textChenge.text = EngText;
		}
	}
}
