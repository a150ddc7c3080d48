/*
 * On first start, this shows the help panel and fills three Text fields from str, choosing a block
 * of three strings by the saved language. A PlayerPrefs flag stops it from running on later
 * starts.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

public class HelpTextLoader : MonoBehaviour {
    public Text[] txt;
    public string[] str;
	private void Start () {
        string language = PlayerPrefs.GetString("Lanquage");
        // GetInt returns 0 when the key was never saved, so this branch runs only until the flag
        // below is written.
        if (PlayerPrefs.GetInt("default") == 0)
        {
            GameObject.Find("Canvas/help").GetComponent<Animator>().SetBool("hlp", true);
            // Each language uses three entries in a row: English 0–2, Persian 3–5, France 6–8,
            // Turk 9–11. Any other value leaves the texts unchanged.
            switch (language)
            {
                case "English":
                    txt[0].text = str[0];
                    txt[1].text = str[1];
                    txt[2].text = str[2];
                    break;
                case "Persian":
                    txt[0].text = str[3];
                    txt[1].text = str[4];
                    txt[2].text = str[5];
                    break;
                case "France":
                    txt[0].text = str[6];
                    txt[1].text = str[7];
                    txt[2].text = str[8];
                    break;
                case "Turk":
                    txt[0].text = str[9];
                    txt[1].text = str[10];
                    txt[2].text = str[11];
                    break;
                
            }
            // This is written even when no language matched, so the panel is shown only once.
            PlayerPrefs.SetInt("default", 1);
        }
    }
}
