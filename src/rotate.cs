/*
 * Rotates the object with a one-finger drag at 0.5 degree per pixel: vertical motion turns it
 * about world X and horizontal motion about world Z.
 */
using UnityEngine;

public class rotate : MonoBehaviour
{
    private void Update()
    {
        if (Input.touchCount > 0)
        {
            this.touch = Input.GetTouch(0);
            if (this.touch.phase == TouchPhase.Moved)
            {
                // rotationY holds the Z-axis turn; a 10-pixel rightward drag gives −5° about Z.
                this.rotationY = Quaternion.Euler(0f, 0f, -this.touch.deltaPosition.x * this.rotateSpeedModifier);
                this.rotationX = Quaternion.Euler(this.touch.deltaPosition.y * this.rotateSpeedModifier, 0f, 0f);
                transform.rotation = this.rotationY * transform.rotation;
                transform.rotation = this.rotationX * transform.rotation;
            }
        }
    }

    private Touch touch;
    private Vector2 touchPosition;
    private Quaternion rotationY;
    private Quaternion rotationX;
    private float rotateSpeedModifier = 0.5f;
}
