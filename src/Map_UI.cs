/*
 * Drives the map scene UI. A location name picks an index into points and sets isMoving. Update
 * then eases place toward that point each frame, and late_par clears isMoving after waitSeconds
 * unless a newer selection has started. The menu and map-resize buttons flip Animator bools by the
 * parity of their counters, and other buttons quit the app or load the menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Map_UI : MonoBehaviour {
    public GameObject place;
    public Animator map_re;
    public bool isMoving;
    public int targetIndex;
    public float waitSeconds;
    public List<GameObject> points = new List<GameObject>();
    int resizeToggleCount = 1;
    int selectionCount;
    /// <summary>
    /// menuToggleCount starts at 1, so the first call makes it 2 and sets tst_menu true; calls then
    /// alternate false, true. The "media" object is looked up by name on every call.
    /// </summary>
    public void Quitt()
    {

       menuToggleCount ++;
        if (menuToggleCount % 2 == 0)
        {
            GameObject.Find("media").GetComponent<Animator>().SetBool("tst_menu",true);
             

        }
        else
        {
            GameObject.Find("media").GetComponent<Animator>().SetBool("tst_menu", false);
            
        }
   }

   public int menuToggleCount = 1;

   public void QuitApplication()
    {
        Application.Quit();
        
    }
   public void LoadMenuScene()
    {
    Application.LoadLevel("menu");
    }

    void Update () {
        if (isMoving)
        {
            // Each frame covers 4% of the remaining distance, so the speed depends on frame rate
            // and place only approaches the point. For example, at 100 units away it is 96 away
            // after one frame. points needs at least seven entries, since targetIndex can be 6.
            place.transform.position = Vector3.Lerp(place.transform.position, points[targetIndex].transform.position, 0.04f);
        }
        
    }

    public void Map_Resize()
    {
        // resizeToggleCount starts at 1, so the first resize sets m_resize true.
        resizeToggleCount++;
        if (resizeToggleCount % 2 == 0)
        {
            map_re.SetBool("m_resize", true);
        }
        else
        {
            map_re.SetBool("m_resize", false);
        }
    }
    /// <summary>
    /// Names not listed in the switch change nothing and start no timer.
    /// </summary>
    public void select_location(string h)
    {
        switch (h)
        {
            case "boghe":
                targetIndex = 2; isMoving = true;
                StartCoroutine(late_par());
                break;
            case "chini":
                targetIndex = 3; isMoving = true;
                StartCoroutine(late_par());
                break;
            case "katibe":
                targetIndex = 1; isMoving = true;
                StartCoroutine(late_par());
                break;
            case "shahid":
                targetIndex = 5; isMoving = true;
                StartCoroutine(late_par());
                break;
            case "jannat":
                targetIndex = 6; isMoving = true;
                StartCoroutine(late_par());
                break;
            case "kooolah":
                targetIndex = 4; isMoving = true;
                StartCoroutine(late_par());
                break;
        }
    }

 
    public IEnumerator late_par()
    {
        // Realtime wait, so the stop ignores Time.timeScale. Each selection starts its own timer,
        // and only the latest selection's timer clears isMoving.
        int selection = ++selectionCount;
        yield return new WaitForSecondsRealtime(waitSeconds);
        // For example, selecting A and then B gives A's timer 1 and B's timer 2. When A's wait
        // ends, 1 != 2, so movement continues toward B.
        if (selection == selectionCount) isMoving = false; 

    }

}
