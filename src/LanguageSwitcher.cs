/*
 * Relabels four menu Text objects in the language saved under the PlayerPrefs key "Lanquage", the
 * same key that menu1, matnn and randl read. On each call, change_lann looks up the Texts by
 * hierarchy path. It then copies a block of four strings from lan_list, where the blocks are
 * ordered English, Persian, France, Turk.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LanguageSwitcher : MonoBehaviour
{
    public void change_lann()
    {
        language = PlayerPrefs.GetString("Lanquage");
        // txt needs at least four slots, and each path must exist in the loaded scene.
        this.txt[0] = GameObject.Find("Quit/1").GetComponent<Text>();
        this.txt[1] = GameObject.Find("Map/2").GetComponent<Text>();
        this.txt[2] = GameObject.Find("Setting/3").GetComponent<Text>();
        this.txt[3] = GameObject.Find("AR/4").GetComponent<Text>();
        // Each language reads lan_list from four times its block number: Turk is block 3, so it
        // uses indices 12 to 15, and lan_list needs 16 entries. Any other value, or a missing key,
        // leaves the texts as they were.
        switch (language)
        {
            case "English":
                {
                    this.txt[0].text = this.lan_list[0];
                    this.txt[1].text = this.lan_list[1];
                    this.txt[2].text = this.lan_list[2];
                    this.txt[3].text = this.lan_list[3];
                    break;
                }
            case "Persian":
                {
                    this.txt[0].text = this.lan_list[4];
                    this.txt[1].text = this.lan_list[5];
                    this.txt[2].text = this.lan_list[6];
                    this.txt[3].text = this.lan_list[7];
                    break;
                }
            case "France":
                {
                    this.txt[0].text = this.lan_list[8];
                    this.txt[1].text = this.lan_list[9];
                    this.txt[2].text = this.lan_list[10];
                    this.txt[3].text = this.lan_list[11];
                    break;
                }
            case "Turk":
                {
                    this.txt[0].text = this.lan_list[12];
                    this.txt[1].text = this.lan_list[13];
                    this.txt[2].text = this.lan_list[14];
                    this.txt[3].text = this.lan_list[15];
                    break;
                }
        }
    }

    private string language;
    public List<string> lan_list = new List<string>();
    public Text[] txt;
}
