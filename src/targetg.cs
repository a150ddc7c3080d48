/*
 * Each frame, estimates where the camera's view meets the ground plane y = 0 and stores that point
 * in x and z.
 */
using UnityEngine;

public class targetg : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        Vector3 position = this.ARcam.transform.position;
        Vector3 eulerAngles = this.ARcam.transform.eulerAngles;
        // 57.3 turns degrees into radians, and groundDistance = height / tan(pitch). A camera 2 m up,
        // pitched 45°, gives 2.
        this.groundDistance = position.y / Mathf.Tan(eulerAngles.x / 57.3f);
        // The ground distance is laid along the camera's heading: a yaw of 0 puts it all on +Z,
        // and a yaw of 90° puts it all on +X.
        this.groundX = position.x + this.groundDistance * Mathf.Sin(eulerAngles.y / 57.3f);
        this.groundZ = position.z + this.groundDistance * Mathf.Cos(eulerAngles.y / 57.3f);
        // Adding the whole gap makes x equal to groundX.
        this.x += this.groundX - this.x;
        this.z += this.groundZ - this.z;
    }

    public GameObject ARcam;
    private float groundDistance;
    private float groundX;
    private float groundZ;
    private float x;
    private float y;
    private float z;
}
