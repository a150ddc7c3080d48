/*
 * Drives a scanning screen. Start sets the mute icon and a localised prompt, Found and
 * StartScanning toggle the animator's "scan" flag, Reload plays the sound, and Mutee flips mute.
 */
using UnityEngine;
using UnityEngine.UI;

public class matnn : MonoBehaviour
{
    private void Start()
    {
        this.img_Mute.sprite = this.MuteTexture[1];
        string language = PlayerPrefs.GetString("Lanquage");
        if (language != null)
        {
            // Only these four saved values change the prompt; any other value leaves the text of
            // scan unchanged.
            if (language == "Persian")
            {
                this.scan.text = "دوربين را روي هدف مورد نظر بگيريد";
                return;
            }
            if (language == "English")
            {
                this.scan.text = "Hold the camera at the target";
                return;
            }
            if (language == "France")
            {
                this.scan.text = "Tenez la caméra sur la cible";
                return;
            }
            if (!(language == "Turk"))
            {
                return;
            }
            this.scan.text = "Kameranı hədəfdə saxlayın";
        }
    }

    public void Exit_App()
    {
        Application.Quit();
    }

    public void Found()
    {
        this.scann.SetBool("scan", false);
    }

    public void StartScanning()
    {
        this.scann.SetBool("scan", true);
    }

    public void Reload()
    {
        this.soundEffect.Play();
    }

    public void Mutee()
    {
        // muteToggleCount starts at 1, so the first press makes it 2, which is even, and mutes
        // with MuteTexture[0]; the next press makes 3 and unmutes.
        this.muteToggleCount++;
        if (this.muteToggleCount % 2 == 0)
        {
            this.img_Mute.sprite = this.MuteTexture[0];
            this.soundEffect.mute = true;
            return;
        }
        this.img_Mute.sprite = this.MuteTexture[1];
        this.soundEffect.mute = false;
    }

    [Header("Text")]
    public Text scan;
    [Header("Animator")]
    public Animator scann;
    [Header("Image")]
    public Image img;
    public Image img_Mute;
    public Sprite[] MuteTexture;
    [Header("Sound")]
    public AudioSource soundEffect;
    [Header("int")]
    private int Sound_I;
    /// <summary>
    /// Its parity gives the mute state: odd means sound on, which matches the MuteTexture[1] that
    /// Start shows.
    /// </summary>
    public int muteToggleCount = 1;
}
