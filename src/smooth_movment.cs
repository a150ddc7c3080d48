using UnityEngine;

public class smooth_movment : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        Vector3 position = this.arcam.transform.position;
        // Closes one eighth of the gap to arcam each frame: an 8 m gap shrinks to 7 m. The first
        // frames glide from the origin because x, y and z start at zero.
        this.x += (position.x - this.x) / 8f;
        this.y += (position.y - this.y) / 8f;
        this.z += (position.z - this.z) / 8f;
        Vector3 position2 = transform.position;
        position2.x = this.x;
        position2.y = this.y;
        position2.z = this.z;
        transform.position = position2;
        transform.LookAt(this.targett);
        // After LookAt, copies arcam's roll so the view keeps the camera's tilt.
        position2 = transform.eulerAngles;
        position = this.arcam.transform.eulerAngles;
        position2.z = position.z;
        transform.eulerAngles = position2;
    }

    public GameObject arcam;
    public Transform targett;
    private float x;
    private float y;
    private float z;
}
