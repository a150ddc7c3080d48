/*
 * Places this object each frame at the screen point of one chosen world target, and shows or hides
 * it by scale. The named Change methods pick fixed indices (kool 0, bogh 1, kat 2, shahid 3, jan
 * 4), and Change_ch picks by number.
 */
using System.Collections.Generic;
using UnityEngine;

public class tst_TargetUi : MonoBehaviour
{
    private void Start()
    {
    }

    public void Hide()
    {
        transform.localScale = new Vector3(0f, 0f, 0f);
    }

    public void showw()
    {
        // showw restores a uniform scale of 0.5555556 rather than 1.
        transform.localScale = new Vector3(0.5555556f, 0.5555556f, 0.5555556f);
    }

    public void Change_bogh()
    {
        this.target = this.targetList[1];
    }

    public void Change_jan()
    {
        this.target = this.targetList[4];
    }

    public void Change_kool()
    {
        this.target = this.targetList[0];
    }

    public void Change_shahid()
    {
        this.target = this.targetList[3];
    }

    public void Change_kat()
    {
        this.target = this.targetList[2];
    }

    public void Change_ch(int i)
    {
        // Only 5 to 12 are accepted, and the index equals the argument: Change_ch(7) selects
        // targetList[7], Change_ch(4) does nothing, and targetList needs 13 entries for 12.
        switch (i)
        {
            case 5:
                this.target = this.targetList[5];
                return;
            case 6:
                this.target = this.targetList[6];
                return;
            case 7:
                this.target = this.targetList[7];
                return;
            case 8:
                this.target = this.targetList[8];
                return;
            case 9:
                this.target = this.targetList[9];
                return;
            case 10:
                this.target = this.targetList[10];
                return;
            case 11:
                this.target = this.targetList[11];
                return;
            case 12:
                this.target = this.targetList[12];
                return;
            default:
                return;
        }
    }

    private void Update()
    {
        // target must be set before the first frame runs.
        transform.position = this.Cam.WorldToScreenPoint(this.target.position);
    }

    public List<Transform> targetList = new List<Transform>();
    public Transform target;
    public Camera Cam;
}
