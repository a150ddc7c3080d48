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

    /// <summary>
    /// Persian aligns right and the other three languages align left. Unknown or unset keys keep
    /// the current alignment. A Text component on this object is required.
    /// </summary>
    public void ApplyAlignment()
    {
        this.lan = PlayerPrefs.GetString("Lanquage");
        string text = this.lan;
        if (text != null)
        {
            if (!(text == "France"))
            {
                if (!(text == "English"))
                {
                    if (!(text == "Persian"))
                    {
                        if (!(text == "Turk"))
                        {
                            return;
                        }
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

    private string lan;
}
