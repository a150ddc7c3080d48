/*
 * Rotates the object with a one-finger drag: horizontal motion turns it about world Y and vertical
 * motion about world X, at 0.1 degree per pixel.
 */
using UnityEngine;

public class rot : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (Input.touchCount > 0)
        {
            this.touch = Input.GetTouch(0);
            if (this.touch.phase == TouchPhase.Moved)
            {
                this.rotationX = Quaternion.Euler(0f, -this.touch.deltaPosition.x * this.rotateSpeedModifier, 0f);
                this.rotationY = Quaternion.Euler(this.touch.deltaPosition.y * this.rotateSpeedModifier, 0f, 0f);
                // Multiplying on the left applies each turn in world space; a 20-pixel rightward
                // drag gives −2° about Y.
                transform.rotation = this.rotationY * transform.rotation;
                transform.rotation = this.rotationX * transform.rotation;
            }
        }
    }

    private Touch touch;
    private Vector2 touchPosition;
    private Quaternion rotationY;
    private Quaternion rotationX;
    private float rotateSpeedModifier = 0.1f;
}
