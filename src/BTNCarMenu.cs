/*
 * Each frame, shows the key object while the PlayerPrefs entry "Car"+i is 0, including when that
 * entry was never set, and hides it otherwise.
 */
using UnityEngine;

public class BTNCarMenu : MonoBehaviour
{
	public GameObject key;
	public  int i;

	void Update(){
		
		if (PlayerPrefs.GetInt ("Car" + i.ToString ()) == 0)
		{
			key.SetActive (true);
		}
		else {
			key.SetActive (false);
		}
	}

}
