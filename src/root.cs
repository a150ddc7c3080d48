/*
 * Spins its object seven degrees per frame about local Y.
 */
using UnityEngine;

public class root : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        transform.Rotate(0f, 7f, 0f);
    }
}
