/*
 * This drives a help panel. On first start it opens the panel through its Animator. SetHelpText
 * then writes into one Text field the hint for a numbered section, in the language saved in
 * PlayerPrefs. The strings are written inline for each section and language, not read from arrays.
 * HideHelp speeds up the panel's animation and closes it. Its first-run flag and Animator
 * parameter use different names from those in HelpTextLoader, so the two classes do not share
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class helpp : MonoBehaviour {

    /// <summary>
    /// This is the only field SetHelpText writes to, so it must be assigned before any hint is
    /// shown.
    /// </summary>
    public Text txt;
	void Start () {
        // GetInt returns 0 for a key that was never saved, so the panel opens on the first run
        // only. After that, the flag written below keeps it closed.
        if (PlayerPrefs.GetInt("def")==0)
        {
            GameObject.Find("Canvas/help").GetComponent<Animator>().SetBool("help", true);
            PlayerPrefs.SetInt("def", 1);
        }
        }
    /// <summary>
    /// section picks a hint from 0 to 6. A section outside that range, or a language other than the
    /// four listed, leaves txt as it was. Example: section 4 with Turk saved writes the Turkish
    /// hint for changing the language.
    /// </summary>
    public void SetHelpText(int section)
    {
        // The language is read on every call rather than stored, so a newly saved language applies
        // to the next hint.
        string language  =PlayerPrefs.GetString("Lanquage");
        // The outer switch picks the section and the inner switch picks the language. Adding a
        // language therefore means adding a case to all seven inner switches.
        switch (section)
        {
            // Section 0 is the hint for logging in to the user area.
            case 0:
                switch (language)
                {
                    case "English":
                        txt.text = "Log in to access the user area.";
                        break;
                    case "Persian":
                        txt.text = "برای دسترسی به ناحیه کاربری به این قسمت وارد شوید.";
                        break;
                    case "France":
                        txt.text = "Entrez dans cette section pour accéder à la zone utilisateur.";
                        break;
                    case "Turk":
                        txt.text = "Kullanıcı alanına erişmek için bu bölüme girin.";
                        break;
                }
                break;
            // Section 1 is the hint for following the tips of the other sections.
            case 1:
                switch (language)
                {
                    case "English":
                        txt.text = "Follow the tips in the different sections of this section.";
                        break;
                    case "Persian":
                        txt.text = "راهنمایی قسمت های مختلف را از این قسمت دنبال کنید.";
                        break;
                    case "France":
                        txt.text = "Suivez les conseils des différentes sections de cette section.";
                        break;
                    case "Turk":
                        txt.text = "Bu bölümün farklı bölümlerindeki ipuçlarını izleyin.";
                        break;
                }
                break;
            // Section 2 is the hint for viewing the exact locations of the indicators.
            case 2:
                switch (language)
                {
                    case "English":
                        txt.text = "It is possible to access the exact locations of the indicators to view them this way.";
                        break;
                    case "Persian":
                        txt.text = "امکان دسترسی به مکانهای دقیق شاخص ها جهت رویت آنها از این طریق می باشد.";
                        break;
                    case "France":
                        txt.text = "Il est possible d'accéder aux emplacements exacts des indicateurs pour les visualiser de cette façon.";
                        break;
                    case "Turk":
                        txt.text = "Bu şekilde görüntülemek için göstergelerin tam konumlarına erişmek mümkündür.";
                        break;
                }
                break;
            // Section 3 is the hint for opening the augmented reality camera.
            case 3:
                switch (language)
                {
                    case "English":
                        txt.text = "This way you can access the augmented reality camera.";
                        break;
                    case "Persian":
                        txt.text = "از این طریق میتوانید به دوربین واقعیت افزوده وارد شوید.";
                        break;
                    case "France":
                        txt.text = "De cette façon, vous pouvez accéder à la caméra de réalité augmentée.";
                        break;
                    case "Turk":
                        txt.text = "Bu şekilde artırılmış gerçeklik kamerasına erişebilirsiniz.";
                        break;
                }
                break;
            // Section 4 is the hint for changing the program language.
            case 4:
                switch (language)
                {
                    case "English":
                        txt.text = "Change the program language from here.";
                        break;
                    case "Persian":
                        txt.text = "زبان برنامه را ازاین قسمت تغییر دهید.";
                        break;
                    case "France":
                        txt.text = "Changez la langue du programme à partir d'ici.";
                        break;
                    case "Turk":
                        txt.text = "Program dilini buradan değiştirin.";
                        break;
                }
                break;
            // Section 5 is the hint for exiting.
            case 5:
                switch (language)
                {
                    case "English":
                        txt.text = "Click to exit.";
                        break;
                    case "Persian":
                        txt.text = "برای خروج کلیک کنید.";
                        break;
                    case "France":
                        txt.text = "Cliquez pour quitter.";
                        break;
                    case "Turk":
                        txt.text = "Çıkmak için tıklayın.";
                        break;
                }
                break;
            // Section 6 is the hint for the screen brightness percentage.
            case 6:
                switch (language)
                {
                    case "English":
                        txt.text = "Change the screen brightness percentage.";
                        break;
                    case "Persian":
                        txt.text = "درصد روشنایی صفحه نمایش را تغییر دهید.";
                        break;
                    case "France":
                        txt.text = "Modifiez le pourcentage de luminosité de l'écran.";
                        break;
                    case "Turk":
                        txt.text = "Ekran parlaklık yüzdesini değiştirin.";
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// GameObject.Find finds only active objects, so Canvas/help must be active in the scene when
    /// this runs.
    /// </summary>
    public void HideHelp()
    {
        // The speed parameter is set before help is cleared, so the closing transition plays at
        // the higher speed.
        GameObject.Find("Canvas/help").GetComponent<Animator>().SetFloat("speed", 15);
        GameObject.Find("Canvas/help").GetComponent<Animator>().SetBool("help", false);
    }
}
