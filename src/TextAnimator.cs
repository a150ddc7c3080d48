using UnityEngine;
using UnityEngine.UI;

public class TextAnimator : MonoBehaviour {
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The animator flag is set only when titr_Matn has text, so an empty title never opens the
    /// panel.
    /// </summary>
    public void Matn_O()
    {
        string matn = GameObject.Find("Canvas/Panel/titr_Matn").GetComponent<Text>().text;

        if (matn!=string.Empty)
        {
             GetComponent<Animator>().SetBool("mt", true);
        }
       
    }

    public void Matn_C()
    {
        GetComponent<Animator>().SetBool("mt", false);
    }
}
