/*
 * Each frame, sets this object's world rotation from another transform's local angles, scaled by
 * the frame time.
 */
using UnityEngine;

public class RotationRateApplier : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        int angleX = (int)this.sourceTransform.transform.localEulerAngles.x;
        int angleY = (int)this.sourceTransform.transform.localEulerAngles.y;
        int angleZ = (int)this.sourceTransform.transform.localEulerAngles.z;
        // Angles are not accumulated and are truncated first: a source Y of 90.7 at 0.02 s gives Y
        // 1.8.
        transform.eulerAngles = new Vector3(angleX * Time.deltaTime, angleY * Time.deltaTime, angleZ * Time.deltaTime);
    }

    public Transform sourceTransform;
}
