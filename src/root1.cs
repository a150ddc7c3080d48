/*
 * The same spin as root, but at minus seven degrees, the opposite way.
 */
using UnityEngine;

public class root1 : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        transform.Rotate(0f, -7f, 0f);
    }
}
