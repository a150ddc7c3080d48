/*
 * Turns this object every frame so its forward axis points at Target.
 */
using UnityEngine;

public class FaceTarget : MonoBehaviour {

    public Transform Target;
	void Start () {
		
	}
    void Update()
    {
        transform.LookAt(Target.transform);
    }
}
