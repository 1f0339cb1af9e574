using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
     
    // load scene when button is pressed
    public void  Load(){
        // Always returns to build index 0, the scene where ADS hides the banner.
        SceneManager.LoadScene(0);
    }
}
