/*
 * Turns this object every frame so its forward axis points at GM.
 */
using UnityEngine;

public class look : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        gameObject.transform.LookAt(this.GM.transform);
    }

    public Transform GM;
}
