/*
 * Controls the main menu. Start finds the About and Setting animators by name, shows the unmuted
 * icon, loads the saved language into the dropdown and collapses contentPanel. Buttons open and
 * close panels through Animator bools, toggle mute by counter parity and save the language. ARR
 * runs Check_Server, which queries a server until a stored flag is set and then opens the "tst"
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cafebit;
public class Page_Control : MonoBehaviour
{
    public Animator about_A;
    public Animator Setting_A;
    public GameObject contentPanel;
    public AudioSource backgroundMusic;
    public Dropdown languageDropdown;
    public AudioSource musicSource;
    public Image img_Mute;
    public Sprite[] MuteTexture;
    public int soundToggleCount = 1;

    private void Start(){
		
		about_A = GameObject.Find("About_p").GetComponent<Animator>();
		Setting_A = GameObject.Find("Setting").GetComponent<Animator>();
		// Index 1 is the unmuted sprite and index 0 the muted one, as in ToggleMute, so
		// MuteTexture needs at least two sprites.
		img_Mute.sprite = MuteTexture[1];
		musicSource.mute = false;
        int i;
        // Only the stored value "Persian" selects index 1; any other value, or none, selects 0.
        // The key "Lanquage" must match the key in SaveLanguagePreference.
        if (PlayerPrefs.GetString("Lanquage") == "Persian") {
            i = 1;
        }else{
            i = 0;
        }
        languageDropdown.value = i;
        // An x scale of 0 hides the panel until Mapop or Check_Server sets the scale back to 1.
        contentPanel.transform.localScale = new Vector3(0,1 ,1);
    }
    
    public void insta(){
        
		Application.OpenURL("https://www.instagram.com/sample_studio/");
		}
    public void OpenTelegram(){
		
		Application.OpenURL("https://t.me/sample_studio");
	}

	public void About()
    {
        about_A.SetBool("about", true);
    }

    public void About_C()
    {
        about_A.SetBool("about", false);
    }
    public void Setting()
    {
        Setting_A.SetBool("Setting", true);
    }

    public void Setting_C()
    {
        Setting_A.SetBool("Setting", false);
    }
    public void ToggleMute()
    {
        // The counter starts at 1, so the first press makes it 2 and mutes the music.
        soundToggleCount++;
        if (soundToggleCount % 2 == 0){
            img_Mute.sprite = MuteTexture[0];
            musicSource.mute = true;
        }else{
            img_Mute.sprite = MuteTexture[1];
            musicSource.mute = false;
        }
    }

    public void ARR()
    {
        StartCoroutine(Check_Server());
    }

    public void Mapop()
    {
        contentPanel.transform.localScale = new Vector3(1, 1, 1);
        Application.LoadLevel("map");
    }

    public void Exitt()
    {
 
            Application.Quit();
        
    }
    
    /// <summary>
    /// Dropdown index 0 maps to English, and any other index to Persian, the reverse of the mapping
    /// in Start.
    /// </summary>
    public void SaveLanguagePreference(){
        if(languageDropdown.value == 0){
            PlayerPrefs.SetString("Lanquage","English");
        }else{
            PlayerPrefs.SetString("Lanquage","Persian");
        }
    }
    IEnumerator Check_Server()
    {
        WWW www = new WWW("https://www.app-host.example/cracker.php");
        yield return www;
        // An unset Crack pref reads as 0, so the server reply decides. The request is sent on
        // every call, but its text is read only while the flag is 0.
        if (PlayerPrefs.GetInt("Crack") == 0)
        {
            // Only the exact reply "0" shows the toast and stays on this scene. Any other reply
            // stores the flag, so later calls skip the reply check.
            if (www.text == "0")
            {
                Cafebit.AndroidToast.Instance.Toast("برنامه غیرفعال می باشد!");

            }
            else
            {
                PlayerPrefs.SetInt("Crack", 1);
                backgroundMusic.Stop();
                contentPanel.transform.localScale = new Vector3(1, 1, 1);
                Application.LoadLevel("tst");
            }
        }
        else
        {
            backgroundMusic.Stop();
            contentPanel.transform.localScale = new Vector3(1, 1, 1);
            Application.LoadLevel("tst");
        }
    }
}
