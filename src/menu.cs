/*
 * Runs a rotary main menu. Power turns rotationTarget to one of five angles and, after 0.6 s of
 * real time, quits, opens the profile, loads "map" or opens settings; meanwhile Update eases this
 * object toward that rotation. The PlayerPrefs int App_Default, which the settings step sets to 1,
 * chooses the first-run layout in Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu : MonoBehaviour
{
    private void Start()
    {
        // GetInt yields 0 for a missing key, so any launch before settings were first opened shows
        // L_Panel, hides the close button and opens settings.
        if (PlayerPrefs.GetInt("App_Default") == 0)
        {
            this.img_Mute.sprite = this.MuteTexture[0];
            this.L_Panel.transform.localScale = new Vector3(1f, 1f, 1f);
            this.close_Button.transform.localScale = new Vector3(0f, 0f, 0f);
            this.Anim[0].SetBool("setting", true);
            return;
        }
        this.img_Mute.sprite = this.MuteTexture[1];
        this.close_Button.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    private void Update()
    {
        // A fixed t of 0.08 covers 8% of the remaining angle each frame, so the easing is faster
        // at higher frame rates.
        transform.rotation = Quaternion.Lerp(transform.rotation, this.rotationTarget.rotation, this.speed);
    }

    public void Power(int i)
    {
        // The angles step by about 45°. Case 3 only turns the dial, and any other value does
        // nothing.
        switch (i)
        {
            case 1:
                this.rotationTarget.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 44.9f));
                StartCoroutine(this.Exitt());
                return;
            case 2:
                this.rotationTarget.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 89.9f));
                StartCoroutine(this.profile());
                return;
            case 3:
                this.rotationTarget.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 134.5f));
                return;
            case 4:
                this.rotationTarget.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 179.5f));
                StartCoroutine(this.map());
                return;
            case 5:
                this.rotationTarget.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 225.3f));
                StartCoroutine(this.sett());
                return;
            default:
                return;
        }
    }

    private IEnumerator sett()
    {
        yield return new WaitForSecondsRealtime(0.6f);
        this.img_Mute.sprite = this.MuteTexture[1];
        // Anim needs two entries: index 0 drives "setting" and index 1 drives "profile".
        this.Anim[0].SetBool("setting", true);
        this.Anim[1].SetBool("profile", false);
        PlayerPrefs.SetInt("App_Default", 1);
    }

    public void close_sett()
    {
        this.L_Panel.transform.localScale = new Vector3(0f, 0f, 0f);
        this.Anim[0].SetBool("setting", false);
    }

    private IEnumerator map()
    {
        yield return new WaitForSecondsRealtime(0.6f);
        Application.LoadLevel("map");
    }

    private IEnumerator profile()
    {
        yield return new WaitForSecondsRealtime(0.6f);
        this.Anim[1].SetBool("profile", true);
        this.Anim[0].SetBool("setting", false);
    }

    private IEnumerator Exitt()
    {
        yield return new WaitForSecondsRealtime(0.6f);
        Application.Quit();
    }

    public Transform rotationTarget;
    public Animator[] Anim;
    public Transform L_Panel;
    public Image img_Mute;
    public Image close_Button;
    public Sprite[] MuteTexture;
    private float speed = 0.08f;
}
