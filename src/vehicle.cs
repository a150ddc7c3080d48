/*
 * Spawn removes the last Vehicle copy and, after 2 s of real time, instantiates a new one at this
 * position.
 */
using System;
using System.Collections;
using UnityEngine;

public class vehicle : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    public void Spawn()
    {
        this.vehicleSpawned = false;
        if (this.temp != null)
        {
            UnityEngine.Object.Destroy(this.temp.gameObject);
        }
        StartCoroutine(this.ins_late());
        Debug.Log("salam");
    }

    private IEnumerator ins_late()
    {
        yield return new WaitForSecondsRealtime(2f);
        // Only the first waiting coroutine to finish creates an instance, so two Spawn calls 1 s
        // apart yield one copy.
        if (!this.vehicleSpawned)
        {
            this.temp = UnityEngine.Object.Instantiate(this.Vehicle, transform.position, Quaternion.identity);
            this.vehicleSpawned = true;
        }
    }

    public Transform Vehicle;
    public Transform temp;
    public bool vehicleSpawned;
}
