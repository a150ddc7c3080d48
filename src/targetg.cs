using UnityEngine;

public class targetg : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        Vector3 position = this.ARcam.transform.position;
        Vector3 eulerAngles = this.ARcam.transform.eulerAngles;
        // 57.3 turns degrees into radians, and n1 = height / tan(pitch). A camera 2 m up, pitched
        // 45°, gives 2.
        this.n1 = position.y / Mathf.Tan(eulerAngles.x / 57.3f);
        this.n2 = position.x + this.n1 * Mathf.Sin(eulerAngles.y / 57.3f);
        this.n3 = position.z + this.n1 * Mathf.Cos(eulerAngles.y / 57.3f);
        this.x += this.n2 - this.x;
        this.z += this.n3 - this.z;
    }

    public GameObject ARcam;
    private float n1;
    private float n2;
    private float n3;
    private float x;
    private float y;
    private float z;
}
