/*
 * Shows only the saved car, makes the camera follow it, and toggles Cars' static run flags.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{

    public GameObject[] cars;

    void Start()
    {
        SetCar();
    }

    public void SetCar()
    {
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i].SetActive(false);
        }
        // The saved "Cars" value is a 1-based index, so 1 selects cars[0].
        cars[PlayerPrefs.GetInt("Cars") - 1].SetActive(true);
        Camera.main.GetComponent<SmoothCamera>().target = cars[PlayerPrefs.GetInt("Cars") - 1].transform;
    }

    public void Go()
    {
        Cars.GameStart = true;
        Cars.go = true;
    }

    public void Stop()
    {
        // Only go is cleared, so GameStart stays true after Stop.
        Cars.go = false;
    }
}
