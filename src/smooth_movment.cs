/*
 * Each frame, eases this object toward the position of arcam, aims it at targett, then copies the
 * Z angle of arcam so both share the same roll.
 */
using UnityEngine;

public class smooth_movment : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        Vector3 cam = this.arcam.transform.position;
        // It moves one eighth of the gap per frame: a stored 0 with camera x at 8 gives 1, then
        // 1.875. The stored values start at the origin.
        this.x += (cam.x - this.x) / 8f;
        this.y += (cam.y - this.y) / 8f;
        this.z += (cam.z - this.z) / 8f;
        Vector3 own = transform.position;
        own.x = this.x;
        own.y = this.y;
        own.z = this.z;
        transform.position = own;
        transform.LookAt(this.targett);
        own = transform.eulerAngles;
        cam = this.arcam.transform.eulerAngles;
        own.z = cam.z;
        transform.eulerAngles = own;
    }

    public GameObject arcam;
    public Transform targett;
    private float x;
    private float y;
    private float z;
}
