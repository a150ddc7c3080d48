/*
 * Each frame, finds the object named ARCamera and turns to face it.
 */
using UnityEngine;

public class lookat : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        transform.LookAt(GameObject.Find("ARCamera").GetComponent<Transform>());
    }
}
