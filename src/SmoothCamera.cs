/*
 * Keeps the camera trailing a target by easing toward a point 0.75 units above it, shifted
 * sideways by offsetX.
 */
using UnityEngine;

public class SmoothCamera : MonoBehaviour
{
    public Transform target;
    public float offsetX;
    public float dampTime = 0.15f;
    private Vector3 velocity = Vector3.zero;

    void Update()
    {
        if (target)
        {
            // Only the depth (z) of this viewport point is used, so the centre lookup below
            // happens at the target's distance from the camera.
            Vector3 point = GetComponent<Camera>().WorldToViewportPoint(new Vector3(target.position.x, target.position.y + 0.75f, target.position.z));
            Vector3 delta = new Vector3(target.position.x + offsetX, target.position.y + 0.75f, target.position.z) - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
            Vector3 destination = transform.position + delta;
            // The shared velocity field carries SmoothDamp's state across frames, so the camera
            // takes roughly dampTime seconds to catch up.
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
        }
    }
}
