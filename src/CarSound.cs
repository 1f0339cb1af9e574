/*
 * Each frame, sets this object's AudioSource pitch to the Player-tagged Rigidbody2D speed divided
 * by 10, clamped to 0.1–3. A speed of 15 gives 1.5, and a speed of 40 gives 3.
 */
using UnityEngine;


public class CarSound:MonoBehaviour {
    private AudioSource carSound;
    // Use this for initialization
    void Start()
    {
        carSound = GetComponent<AudioSource>();
    }
    
    void Update()
    {
        carSound.pitch = Mathf.Clamp(GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>().velocity.magnitude/10, 0.1f, 3);
    }
}
