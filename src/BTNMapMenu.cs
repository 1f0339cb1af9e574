using UnityEngine;

public class BTNMapMenu : MonoBehaviour
{
	public GameObject key;
	public  int i;
	// Use this for initialization
	void Start () {
		// Map buttons always start with the lock icon hidden.
		key.SetActive (false);
		}

}
