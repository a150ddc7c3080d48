/*
 * Sets the alignment of the Text on this same object from the saved language: Persian becomes
 * MiddleRight, and English, France and Turk become MiddleLeft. Start applies it once. Any other
 * value leaves the alignment alone, and a later language change needs another ApplyAlignment call.
 */
using UnityEngine;
using UnityEngine.UI;

public class randl : MonoBehaviour
{
    private void Start()
    {
        this.ApplyAlignment();
    }

    private void Update()
    {
    }

    public void ApplyAlignment()
    {
        this.language = PlayerPrefs.GetString("Lanquage");
        if (this.language != null)
        {
            if (!(this.language == "France"))
            {
                if (!(this.language == "English"))
                {
                    if (!(this.language == "Persian"))
                    {
                        if (!(this.language == "Turk"))
                        {
                            return;
                        }
                        // GetComponent looks only on this object, so a Text must sit here.
                        GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
                    }
                    else
                    {
                        GetComponent<Text>().alignment = TextAnchor.MiddleRight;
                    }
                }
                else
                {
                    GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
                }
            }
            else
            {
                GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
            }
        }
    }

    private string language;
}
