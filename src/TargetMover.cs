/*
 * movee jumps this object to targeta[targetIndex], which must be in range, and sets targetMaterial
 * to opaque white.
 */
using UnityEngine;

public class TargetMover : MonoBehaviour
{
    public void movee()
    {
        transform.position = this.targeta[this.targetIndex].position;
        this.targetMaterial.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
    }

    private void Start()
    {
    }

    public Transform[] targeta;
    public int targetIndex;
    public Material targetMaterial;
}
