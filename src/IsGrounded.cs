/*
 * Mirrors contact between this trigger and Ground-tagged colliders into Cars.isground, which gates
 * the driving force in Cars.Update.
 */
using UnityEngine;

public class IsGrounded : MonoBehaviour
{

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            Cars.isground = true;
        }
    }

    /// <summary>
    /// Stay sets the flag again on each physics step. Leaving one ground collider while still
    /// touching another therefore clears it only until the next Stay call.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            Cars.isground = true;
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            Cars.isground = false;
        }
    }
}
