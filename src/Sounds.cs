/*
 * Plays a collision sound on this object's AudioSource when it hits ground or a stickman fast
 * enough.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sounds : MonoBehaviour
{
    AudioSource carSound;
    public AudioClip Met;
    public AudioClip Stick;

    void Start()
    {
        carSound = GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            // Ground hits need a speed above 3. Stickman hits need a speed above 5.
            if (GetComponent<Rigidbody2D>().velocity.magnitude > 3)
            {
                // Both clips share one AudioSource, so a new hit replaces whatever clip was
                // playing.
                carSound.clip = Met;
                carSound.Play();
            }
        }
        if (coll.gameObject.tag == "StickmanSound")
        {
            if (GetComponent<Rigidbody2D>().velocity.magnitude > 5)
            {
                carSound.clip = Stick;
                carSound.Play();
            }
        }
    }
}
