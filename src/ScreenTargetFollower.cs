/*
 * While followEnabled, moves this object each frame to the screen-pixel position of targeta as Cam
 * sees it, which suits screen-space UI.
 */
using UnityEngine;

public class ScreenTargetFollower : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (this.followEnabled)
        {
            transform.position = this.Cam.WorldToScreenPoint(this.targeta.position);
        }
    }

    public Transform targeta;
    public Camera Cam;
    public bool followEnabled;
}
