/*
 * Samples this object's local angles every frame and, every 0.6 s of real time, applies a tenth of
 * them as the world rotation of you.
 */
using System.Collections;
using UnityEngine;

public class locationn : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(this.ApplyRotationLoop());
    }

    private IEnumerator ApplyRotationLoop()
    {
        yield return new WaitForSecondsRealtime(0.6f);
        this.temp[0] = this.eulerAngX;
        this.temp[1] = this.eulerAngY;
        this.temp[2] = this.eulerAngZ;
        // Integer division truncates, so a sampled 275° becomes 27°. temp needs at least three
        // slots.
        int rotX = this.temp[0] / 10;
        int rotY = this.temp[1] / 10;
        int rotZ = this.temp[2] / 10;
        this.you.transform.rotation = Quaternion.Euler(new Vector3(rotX, rotY, rotZ));
        // Starting a new copy of itself keeps the loop running for as long as the object stays
        // active.
        StartCoroutine(this.ApplyRotationLoop());
    }

    private void Update()
    {
        this.eulerAngX = (int)transform.localEulerAngles.x;
        this.eulerAngY = (int)transform.localEulerAngles.y;
        this.eulerAngZ = (int)transform.localEulerAngles.z;
    }

    public int eulerAngX;
    public int eulerAngY;
    public int eulerAngZ;
    public int[] temp;
    public Transform you;
}
