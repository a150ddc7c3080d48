/*
 * Turns its object two degrees about local Y every frame, so the spin speed follows the frame
 * rate.
 */
using UnityEngine;

public class AutoSpinner : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        transform.Rotate(0f, 2f, 0f);
    }
}
