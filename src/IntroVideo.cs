/*
 * Plays the intro video and, after ten real-time seconds, stops it and picks the next step. If the
 * stored "regg" flag is 0, it asks a remote endpoint whether the app is active, then shows a toast
 * or sets the animator's "anim" bool. Otherwise it loads the menu scene. The skip button runs the
 * same remote check. When the check passes, skip stores regg = 1 and loads the menu, so later
 * launches go straight to the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Video;

public class IntroVideo : MonoBehaviour {
    public float timer;

    public VideoPlayer videoPlayer;

    public bool once = false;

    public Animator anim;

    void Start()
    {
        videoPlayer.Play();
        StartCoroutine(EndVideo());
    }

    public IEnumerator EndVideo()
    {
        // A real-time wait, so a changed Time.timeScale does not stretch or shorten the ten
        // seconds.
        yield return new WaitForSecondsRealtime(10);
        videoPlayer.Stop();

        // GetInt returns 0 for a missing key, so a first launch takes this remote-check branch.
        if (PlayerPrefs.GetInt("regg")==0)
        {
            WWW w = new WWW("https://activation.example/cracker.php");

            yield return w;

            if (w.text == "0")
            {
                Cafebit.AndroidToast.Instance.Toast("برنامه غیرفعال می باشد!");
            }
            else
            {
                anim.SetBool("anim", true);
            }
            
        }

        else 
        {
            Application.LoadLevel("menu");
        }
       
    }

    public void OnSkipClicked()
    {
        StartCoroutine(skipp());
    }

    public IEnumerator skipp()
    {

        // Once regg is nonzero this coroutine does nothing, so the skip button no longer changes
        // scenes.
        if (PlayerPrefs.GetInt("regg") == 0)
        {
            WWW w = new WWW("https://activation.example/cracker.php");

            yield return w;

            if (w.text == "0")
            {
                Cafebit.AndroidToast.Instance.Toast("برنامه غیرفعال می باشد!");
            }
            else
            {
                PlayerPrefs.SetInt("regg", 1);
                Application.LoadLevel("menu");
            }
        }
    }

}
