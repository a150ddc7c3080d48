/*
 * Switches among seven menu panels and shows a localised title. ShowPanel clears the animator bool
 * of the current panel, sets the new one, stores its index and calls UpdateTitle, which picks a
 * title string from the saved "Lanquage" value and that index. The Set methods store a language
 * and refresh the title. ARR and LoadMapSceneFromMenu ask a SceneLoader for scene index 2 or 3 and
 * raise the animator's "wait" bool.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu1 : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Panel indices map to animator bools as 0 Ar, 1 help, 2 profile, 3 map, 4 quit, 5 bright, 6
    /// translate. name must list the same bools in that order, because the old panel is cleared
    /// through name[selectedIndex].
    /// </summary>
    public void ShowPanel(int c)
    {
        // Example: with selectedIndex 3 and c = 1, name[3] is set false, "help" is set true,
        // selectedIndex becomes 1, and an English title reads "Help". A c outside 0 to 6 changes
        // nothing.
        switch (c)
        {
            case 0:
                // this.name is the string array field, which hides the object's own name property.
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("Ar", true);
                this.selectedIndex = 0;
                this.UpdateTitle();
                return;
            case 1:
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("help", true);
                this.selectedIndex = 1;
                this.UpdateTitle();
                return;
            case 2:
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("profile", true);
                this.selectedIndex = 2;
                this.UpdateTitle();
                return;
            case 3:
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("map", true);
                this.selectedIndex = 3;
                this.UpdateTitle();
                return;
            case 4:
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("quit", true);
                this.selectedIndex = 4;
                this.UpdateTitle();
                return;
            case 5:
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("bright", true);
                this.selectedIndex = 5;
                this.UpdateTitle();
                return;
            case 6:
                this.anim.SetBool(this.name[this.selectedIndex], false);
                this.anim.SetBool("translate", true);
                this.selectedIndex = 6;
                this.UpdateTitle();
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Called by ShowPanel and by each Set method; it only writes title.text and returns at the
    /// first match.
    /// </summary>
    public void UpdateTitle()
    {
        // Reads the same PlayerPrefs key that LanguageSwitcher, matnn and randl read.
        switch (PlayerPrefs.GetString("Lanquage"))
        {
            case "English":
                switch (this.selectedIndex)
                {
                    case 0:
                        this.title.text = "Ar";
                        return;
                    case 1:
                        this.title.text = "Help";
                        return;
                    case 2:
                        this.title.text = "Profile";
                        return;
                    case 3:
                        this.title.text = "Map";
                        return;
                    case 4:
                        this.title.text = "Quit";
                        return;
                    case 5:
                        this.title.text = "Brightness";
                        return;
                    case 6:
                        this.title.text = "Lanquage";
                        return;
                    default:
                        return;
                }
            case "Persian":
                switch (this.selectedIndex)
                {
                    case 0:
                        this.title.text = "واقعیت افزوده";
                        return;
                    case 1:
                        this.title.text = "راهنما";
                        return;
                    case 2:
                        this.title.text = "ناحیه کاربری";
                        return;
                    case 3:
                        this.title.text = "نقشه";
                        return;
                    case 4:
                        this.title.text = "خروچ";
                        return;
                    case 5:
                        this.title.text = "روشنایی";
                        return;
                    case 6:
                        this.title.text = "زبان برنامه";
                        return;
                    default:
                        return;
                }
            case "France":
                switch (this.selectedIndex)
                {
                    case 0:
                        this.title.text = "Ar";
                        return;
                    case 1:
                        this.title.text = "Aidez-moi";
                        return;
                    case 2:
                        this.title.text = "profil";
                        return;
                    case 3:
                        this.title.text = "carte";
                        return;
                    case 4:
                        this.title.text = "quitter";
                        return;
                    case 5:
                        this.title.text = "luminosité";
                        return;
                    case 6:
                        this.title.text = "langue";
                        return;
                    default:
                        return;
                }
            case "Turk":
                switch (this.selectedIndex)
                {
                    case 0:
                        this.title.text = "Ar";
                        return;
                    case 1:
                        this.title.text = "Yardım";
                        return;
                    case 2:
                        this.title.text = "profil";
                        return;
                    case 3:
                        this.title.text = "harita";
                        return;
                    case 4:
                        this.title.text = "çıkmak";
                        return;
                    case 5:
                        this.title.text = "parlaklık";
                        return;
                    case 6:
                        this.title.text = "dil";
                        return;
                    default:
                        return;
                }
            // Any other saved value, or none, keeps the current title, and so does an index
            // outside 0 to 6 in the branches above.
            default:
                return;
        }
    }

    /// <summary>
    /// Only this title is refreshed at once; randl and LanguageSwitcher read the key only when
    /// their own methods run, and matnn reads it in Start.
    /// </summary>
    public void SetEnglish()
    {
        PlayerPrefs.SetString("Lanquage", "English");
        this.UpdateTitle();
    }

    public void SetPersian()
    {
        PlayerPrefs.SetString("Lanquage", "Persian");
        this.UpdateTitle();
    }

    public void SetFrench()
    {
        PlayerPrefs.SetString("Lanquage", "France");
        this.UpdateTitle();
    }

    public void SetTurkish()
    {
        PlayerPrefs.SetString("Lanquage", "Turk");
        this.UpdateTitle();
    }

    /// <summary>
    /// Application.Quit has no effect inside the Unity editor.
    /// </summary>
    public void Quit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Asks the first SceneLoader found to load index 2, then sets the "wait" bool on the Animator
    /// at Canvas/Waiting; FindObjectOfType returns null when no SceneLoader is active.
    /// </summary>
    public void ARR()
    {
        UnityEngine.Object.FindObjectOfType<SceneLoader>().LoadLevel(2);
        GameObject.Find("Canvas/Waiting").GetComponent<Animator>().SetBool("wait", true);
    }

    /// <summary>
    /// Same steps as ARR, with scene index 3.
    /// </summary>
    public void LoadMapSceneFromMenu()
    {
        UnityEngine.Object.FindObjectOfType<SceneLoader>().LoadLevel(3);
        GameObject.Find("Canvas/Waiting").GetComponent<Animator>().SetBool("wait", true);
    }

    /// <summary>
    /// Unlike ShowPanel, this leaves selectedIndex, the title and the previous panel's bool
    /// untouched.
    /// </summary>
    public void ShowHelp()
    {
        this.anim.SetBool("help", true);
    }

    public Animator anim;

    /// <summary>
    /// Index of the open panel, 0 to 6; ShowPanel reads it before overwriting it, so it must start
    /// inside the range of name.
    /// </summary>
    public int selectedIndex;

    /// <summary>
    /// Animator bool names by panel index; seven entries are needed.
    /// </summary>
    public string[] name;

    public Text title;
}
