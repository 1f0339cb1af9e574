/*
 * When a Player-tagged collider enters this trigger, marks the level as ended and starts the Cars
 * three-second timer.
 */
using UnityEngine;

public class EndScript : MonoBehaviour {

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            Cars.timerStart = true;
            Cars.end = true;
        }
    }
}
