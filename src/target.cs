/*
 * While trackingEnabled, projects twelve world transforms through Cam to screen pixels and places
 * the matching thiss object on each point. Both arrays need at least twelve entries, and any later
 * entries are ignored.
 */
using UnityEngine;

public class target : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (this.trackingEnabled)
        {
            // WorldToScreenPoint returns pixels in x and y and the distance from the camera in z,
            // which is negative for points behind it, so those points still get a position.
            Vector3 point0 = this.Cam.WorldToScreenPoint(this.targeta[0].position);
            Vector3 point1 = this.Cam.WorldToScreenPoint(this.targeta[1].position);
            Vector3 point2 = this.Cam.WorldToScreenPoint(this.targeta[2].position);
            Vector3 point3 = this.Cam.WorldToScreenPoint(this.targeta[3].position);
            Vector3 point4 = this.Cam.WorldToScreenPoint(this.targeta[4].position);
            Vector3 point5 = this.Cam.WorldToScreenPoint(this.targeta[5].position);
            Vector3 point6 = this.Cam.WorldToScreenPoint(this.targeta[6].position);
            Vector3 point7 = this.Cam.WorldToScreenPoint(this.targeta[7].position);
            Vector3 point8 = this.Cam.WorldToScreenPoint(this.targeta[8].position);
            Vector3 point9 = this.Cam.WorldToScreenPoint(this.targeta[9].position);
            Vector3 point10 = this.Cam.WorldToScreenPoint(this.targeta[10].position);
            Vector3 point11 = this.Cam.WorldToScreenPoint(this.targeta[11].position);
            // All twelve points are computed before any marker moves, so a marker that is also a
            // target does not shift a later projection.
            this.thiss[0].transform.position = point0;
            this.thiss[1].transform.position = point1;
            this.thiss[2].transform.position = point2;
            this.thiss[3].transform.position = point3;
            this.thiss[4].transform.position = point4;
            this.thiss[5].transform.position = point5;
            this.thiss[6].transform.position = point6;
            this.thiss[7].transform.position = point7;
            this.thiss[8].transform.position = point8;
            this.thiss[9].transform.position = point9;
            this.thiss[10].transform.position = point10;
            this.thiss[11].transform.position = point11;
        }
    }

    public Transform[] targeta;
    public Transform[] thiss;
    public Camera Cam;
    public bool trackingEnabled;
}
