/*
 * Shows a floating info panel for one of ten selectable items. load_Katibe(s) stores the 1-based
 * selection, picks targetTransforms[s - 1] as the anchor, and calls showw. showw scales the panel
 * up and fills Main_Text from the list for the language stored under "Lanquage". Update then moves
 * the panel to the anchor's screen position every frame. Hide shrinks the panel to zero scale
 * instead of deactivating it, so Update keeps tracking.
 */
using UnityEngine;
using System.Collections.Generic;
using ArabicSupport;

public class katibe : MonoBehaviour
{
    /// <summary>
    /// Selection from 1 to 10. It stays 0 until load_Katibe runs, and 0 matches no case in the Show
    /// methods.
    /// </summary>
    public int Sel_num = 0;

    /// <summary>
    /// Anchor whose world position Update projects every frame. It is set by load_Katibe or in the
    /// inspector.
    /// </summary>
    public Transform target;

    public Camera Cam;

    /// <summary>
    /// Panel transform that Hide, showw and Update scale and move.
    /// </summary>
    public Transform thhis;

    public UnityEngine.UI.Text Main_Text;


    /// <summary>
    /// Anchors in selection order: selection s uses index s - 1, so ten entries cover every case.
    /// </summary>
    public List<Transform> targetTransforms = new List<Transform>();


    /// <summary>
    /// The text lists are indexed like targetTransforms. far_Text is the list used for the "France"
    /// language value.
    /// </summary>
    public List<string> per_Text = new List<string>();
    public List<string> eng_Text = new List<string>();
    public List<string> far_Text = new List<string>();
    public List<string> tur_Text = new List<string>();


    public void Hide()
    {
        // Zero scale hides the panel while the object stays active.
        thhis.transform.localScale = new Vector3(0, 0, 0);
    }



    public void showw()
    {
        // Scale 0.7 is the shown size.
        thhis.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        string language = PlayerPrefs.GetString("Lanquage");

        // Separate ifs, but the values are distinct, so at most one runs. An unknown or missing
        // language leaves Main_Text as it was.
        if (language == "Persian")
        {
            ShowPersian();
        }

        if (language == "English")
        {
            ShowEnglish();
        }

        if (language == "France")
        {
            ShowFrench();
        }

        if (language == "Turk")
        {
            ShowTurkish();
        }
    }

    /// <summary>
    /// Maps Sel_num 1 to 10 onto per_Text[Sel_num - 1]; for example, Sel_num 3 shows per_Text[2].
    /// Other values leave the text unchanged.
    /// </summary>
    public void ShowPersian()
    {
        switch (Sel_num)
        {
            case 1:
                Main_Text.text = per_Text[0];
                break;
            case 2:
                Main_Text.text = per_Text[1];
                break;
            case 3:
                Main_Text.text = per_Text[2];
                break;
            case 4:
                Main_Text.text = per_Text[3];
                break;
            case 5:
                Main_Text.text = per_Text[4];
                break;
            case 6:
                Main_Text.text = per_Text[5];
                break;
            case 7:
                Main_Text.text = per_Text[6];
                break;
            case 8:
                Main_Text.text = per_Text[7];
                break;
            case 9:
                Main_Text.text = per_Text[8];
                break;
            case 10:
                Main_Text.text = per_Text[9];
                break;

        }
    }



    /// <summary>
    /// Same mapping as ShowPersian, over eng_Text.
    /// </summary>
    public void ShowEnglish()
    {
        switch (Sel_num)
        {
            case 1:
                Main_Text.text = eng_Text[0];
                break;
            case 2:
                Main_Text.text = eng_Text[1];
                break;
            case 3:
                Main_Text.text = eng_Text[2];
                break;
            case 4:
                Main_Text.text = eng_Text[3];
                break;
            case 5:
                Main_Text.text = eng_Text[4];
                break;
            case 6:
                Main_Text.text = eng_Text[5];
                break;
            case 7:
                Main_Text.text = eng_Text[6];
                break;
            case 8:
                Main_Text.text = eng_Text[7];
                break;
            case 9:
                Main_Text.text = eng_Text[8];
                break;
            case 10:
                Main_Text.text = eng_Text[9];
                break;

        }
    }


    /// <summary>
    /// Same mapping over far_Text, which showw picks for "France".
    /// </summary>
    public void ShowFrench()
    {
        switch (Sel_num)
        {
            case 1:
                Main_Text.text = far_Text[0];
                break;
            case 2:
                Main_Text.text = far_Text[1];
                break;
            case 3:
                Main_Text.text = far_Text[2];
                break;
            case 4:
                Main_Text.text = far_Text[3];
                break;
            case 5:
                Main_Text.text = far_Text[4];
                break;
            case 6:
                Main_Text.text = far_Text[5];
                break;
            case 7:
                Main_Text.text = far_Text[6];
                break;
            case 8:
                Main_Text.text = far_Text[7];
                break;
            case 9:
                Main_Text.text = far_Text[8];
                break;
            case 10:
                Main_Text.text = far_Text[9];
                break;

        }
    }

    /// <summary>
    /// Same mapping over tur_Text.
    /// </summary>
    public void ShowTurkish()
    {
        switch (Sel_num)
        {
            case 1:
                Main_Text.text = tur_Text[0];
                break;
            case 2:
                Main_Text.text = tur_Text[1];
                break;
            case 3:
                Main_Text.text = tur_Text[2];
                break;
            case 4:
                Main_Text.text = tur_Text[3];
                break;
            case 5:
                Main_Text.text = tur_Text[4];
                break;
            case 6:
                Main_Text.text = tur_Text[5];
                break;
            case 7:
                Main_Text.text = tur_Text[6];
                break;
            case 8:
                Main_Text.text = tur_Text[7];
                break;
            case 9:
                Main_Text.text = tur_Text[8];
                break;
            case 10:
                Main_Text.text = tur_Text[9];
                break;

        }
    }

    /// <summary>
    /// Sel_num is stored before showw so the Show methods read the new selection. For example, s =
    /// 4 anchors to targetTransforms[3] and shows index 3 of the language list. An s outside 1 to
    /// 10 is stored but changes neither target nor text.
    /// </summary>
    public void load_Katibe(int s)
    {
        Sel_num = s;

        switch (s)
        {

            case 1:
                target = targetTransforms[0];

                showw();

                break;

            case 2:
                target = targetTransforms[1];
                showw();
                break;

            case 3:
                target = targetTransforms[2];

                showw();
                break;

            case 4:
                target = targetTransforms[3];
                showw();
                break;

            case 5:
                target = targetTransforms[4];
                showw();
                break;

            case 6:
                target = targetTransforms[5];
                showw();
                break;

            case 7:
                target = targetTransforms[6];
                showw();
                break;
            case 8:
                target = targetTransforms[7];
                showw();
                break;
            case 9:
                target = targetTransforms[8];
                showw();
                break;

            case 10:
                target = targetTransforms[9];
                showw();
                break;

        }
    }

    void Update()
    {
        // WorldToScreenPoint returns pixel coordinates with z as distance from the camera.
        // Assigning them as a world position lines up on screen only when the panel's canvas uses
        // pixel world units, as a screen-space overlay canvas does.
        thhis.transform.position = Cam.WorldToScreenPoint(target.position);
    }
}
