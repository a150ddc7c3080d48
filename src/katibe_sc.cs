/*
 * Collects eleven canvas children by path at Start and shows or hides them together by scale.
 * Update keeps this object at the screen projection of target. Start appends to whatever the
 * inspector list already holds; Hide and showw act on the whole list.
 */
using UnityEngine;
using System.Collections.Generic;

public class katibe_sc : MonoBehaviour
{


    public Transform target;

    public Camera Cam;


    public List<Transform> pointTransforms = new List<Transform>();

    void Start()
    {


        // GameObject.Find needs these exact paths under an object named Canvas. A missing one
        // returns null, and the GetComponent call then throws.
        pointTransforms.Add(GameObject.Find("Canvas/1").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/2").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/3").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/4").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/5").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/6").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/7").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/8").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/9").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/10").GetComponent<Transform>());
        pointTransforms.Add(GameObject.Find("Canvas/translate").GetComponent<Transform>());

    }


    public void Hide()
    {

        // Zero scale hides each point while it stays active.
        for (int i = 0; i <= pointTransforms.Count - 1; i++)
        {

            pointTransforms[i].transform.localScale = new Vector3(0, 0, 0);

        }

    }


    public void showw()
    {
        for (int i = 0; i <= pointTransforms.Count - 1; i++)
        {

            // Unit scale restores each point's normal size.
            pointTransforms[i].transform.localScale = new Vector3(1, 1, 1);

        }

    }

    void Update()
    {
        // Moves this object, not the listed points, to target's screen position each frame.
        transform.position = Cam.WorldToScreenPoint(target.position);

    }

}
