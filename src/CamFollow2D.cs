/*
 * Smoothly moves the camera so the target settles at a fixed viewport point, then clamps the
 * camera's x between leftLimit and rightLimit. Following runs only after hasStarted and stops at
 * hasEnded; flipCamera swaps the horizontal anchor between 0.2 and 0.7.
 */
using UnityEngine;
public class CamFollow2D : MonoBehaviour {
    public Transform target;
    public float dampTime, camPos, leftLimit, rightLimit;
    private Vector3 velocity;
    private bool started, camFlip;
    public CamFollow2D() {
        dampTime = 0.3f;
        velocity = Vector3.zero;
        camPos = 0.2f;
    }
    public virtual void Update() {
        Vector3 point;
        Vector3 delta;
        Vector3 destination;
        if (target && started) {
            point = camera.WorldToViewportPoint(target.position);
            // Offset from the viewport point (camPos, 0.35) at the target's depth to the target;
            // with camPos 0.2 the target settles a fifth of the way across from the left.
            delta = target.position - camera.ViewportToWorldPoint(new Vector3(camPos, 0.35f, point.z));
            destination = transform.position + delta;
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
        }
        // Clamping applies every frame, even when not following.
        if (transform.position.x < leftLimit) {
            transform.position = new Vector3(leftLimit, transform.position.y, transform.position.z);
        }
        if (transform.position.x > rightLimit) {
            transform.position = new Vector3(rightLimit, transform.position.y, transform.position.z);
        }
    }
    public virtual void hasStarted() {
        started = true;
    }
    public virtual void hasEnded() {
        started = false;
    }
    public virtual void flipCamera() {
        camFlip = !camFlip;
        if (camFlip) {
            camPos = 0.7f;
        } else {
            camPos = 0.2f;
        }
    }
    public virtual void Main() {
    }
}
