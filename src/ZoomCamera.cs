/*
 * Applies the saved camera zoom level to the main camera once at scene start.
 */
using UnityEngine;

public class ZoomCamera : MonoBehaviour
{
    void Start()
    {
        // Levels 0 to 4 give sizes 5 to 9 (size = level + 5). A missing key reads as 0, giving 5.
        // Any other value leaves the size unchanged.
        if (PlayerPrefs.GetInt("CamZoom") == 0)
        {
            Camera.main.orthographicSize = 5f;
        }
        if (PlayerPrefs.GetInt("CamZoom") == 1)
        {
            Camera.main.orthographicSize = 6f;
        }
        if (PlayerPrefs.GetInt("CamZoom") == 2)
        {
            Camera.main.orthographicSize = 7f;
        }
        if (PlayerPrefs.GetInt("CamZoom") == 3)
        {
            Camera.main.orthographicSize = 8f;
        }
        if (PlayerPrefs.GetInt("CamZoom") == 4)
        {
            Camera.main.orthographicSize = 9f;
        }
    }
}
