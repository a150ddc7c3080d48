/*
 * Start takes the Camera from the object named Main Camera, replacing any Cam already set; Update
 * keeps this object at the screen point of target.
 */
using UnityEngine;

public class trg_poi : MonoBehaviour
{
    private void Start()
    {
        this.Cam = GameObject.Find("Main Camera").GetComponent<Camera>();
    }

    private void Update()
    {
        transform.position = this.Cam.WorldToScreenPoint(this.target.position);
    }

    public Transform target;
    public Camera Cam;
}
