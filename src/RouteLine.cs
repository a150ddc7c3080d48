/*
 * Draws a route on a LineRenderer through an ordered set of scene points and glides two markers
 * toward the route's last point. Each public destination method (Darb, katibe, koolah, boghe,
 * shahid, chinii, jannat) clears Points_Select and refills it from Points by index. It also sets
 * PointCount and EndPoint, writes the localized title from the "Lanquage" preference into both
 * title texts, and ends with DrawLines. DrawLines writes the vertices, turns on marker movement in
 * Update, and restarts a five-second coroutine that shrinks the line to one vertex at the final
 * point. Start fetches the LineRenderer and shows the Darb route first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class RouteLine : MonoBehaviour
{

    /// <summary>
    /// While true, Update pulls Place and Place_PO toward Points_Select[EndPoint] every frame.
    /// Destination methods clear it before rebuilding the list, and DrawLines sets it again.
    /// </summary>
    public bool isDrawing = false;

    /// <summary>
    /// Fetched in Start and used by DrawLines and EndYellow to set vertices.
    /// </summary>
    LineRenderer lr;

    public Image spriteRenderer;

    public Sprite[] sprites;

    public Text txt_Titr;
    public Text txt_Titr1;

    public GameObject scaleTarget;

    public Text progressText;
    public int location;

    public GameObject lastSelected;

    public GameObject Place;
    public GameObject Place_PO;

    public float distance;

    void Start()
    {
        // Must come before Darb, because Darb ends in DrawLines, which writes to lr.
        lr = GetComponent<LineRenderer>();
        Darb();


    }

    /// <summary>
    /// ChangePicture only cycles indices 0 and 1, so at least two textures are needed.
    /// </summary>
    public Texture[] textures;

    public int textureIndex;

    /// <summary>
    /// Alternates the material's main texture between textures[0] and textures[1]. From 0 the index
    /// goes to 1; from 1 it goes to 2, which wraps back to 0.
    /// </summary>
    public void ChangePicture()
    {
        textureIndex = textureIndex + 1;
        if (textureIndex > 1)
        {
            textureIndex = 0;
        }

        material.mainTexture = textures[textureIndex];
    }

    void Update()
    {

        if (isDrawing == true)
        {
            // A Lerp factor of 0.04 moves each marker 4% of the remaining distance per frame. From
            // 10 units away it moves 0.4, then 0.384, and so on, slowing near the target; the
            // speed depends on frame rate.
            Place.transform.position = Vector3.Lerp(Place.transform.position, Points_Select[EndPoint].transform.position, 0.04f);
            Place_PO.transform.position = Vector3.Lerp(Place_PO.transform.position, Points_Select[EndPoint].transform.position, 0.04f);
        }
    }

    /// <summary>
    /// Number of vertices DrawLines writes. Every destination method sets it equal to the number of
    /// entries it adds, because DrawLines reads Points_Select[0] through Points_Select[PointCount -
    /// 1].
    /// </summary>
    private int PointCount = 2;

    /// <summary>
    /// Pool of route points filled in the inspector. chinii reads index 15, so all routes need at
    /// least 16 entries.
    /// </summary>
    public List<GameObject> Points = new List<GameObject>();

    /// <summary>
    /// Route currently drawn, in order. It is rebuilt by each destination method and reduced to one
    /// entry by EndYellow.
    /// </summary>
    public List<GameObject> Points_Select = new List<GameObject>();


    /// <summary>
    /// Marker target index within Points_Select. Every destination method sets it to the last
    /// entry, PointCount - 1.
    /// </summary>
    public int EndPoint;


    public void Exit()
    {
        // Restores scaleTarget to unit scale before leaving for the menu scene.
        scaleTarget.transform.localScale = new Vector3(1, 1, 1);

        Application.LoadLevel("menu");
    }

    public void DrawLines()
    {
        // The vertex count is set first, since SetPosition only accepts indices below it.
        lr.SetVertexCount(PointCount);
        for (int i = 0; i < PointCount; i++)
        {
            lr.SetPosition(i, Points_Select[i].transform.position);

        }
        isDrawing = true;
        // Cancels a pending EndYellow from an earlier route, so each new route gets a full five
        // seconds before collapsing.
        StopAllCoroutines();
        StartCoroutine(EndYellow());
    }




    public Material material;

    /// <summary>
    /// After five real-time seconds, only the route's last point is kept. The list becomes one
    /// entry, EndPoint becomes 0, and the line becomes one vertex there. isDrawing stays true, so
    /// the markers keep heading to the same point.
    /// </summary>
    private IEnumerator EndYellow()
    {
        yield return new WaitForSecondsRealtime(5);

        // Saved before Clear, since Clear would lose it.
        lastSelected = Points_Select[Points_Select.Count - 1];
        Points_Select.Clear();

        // Adds a placeholder so index 0 exists, then overwrites it with the saved last point.
        Points_Select.Add(Points[0]);
        Points_Select[0] = lastSelected;
        EndPoint = 0;


        lr.SetVertexCount(1);

        lr.SetPosition(0, lastSelected.transform.position);
    }

    public string languageCode;

    /// <summary>
    /// Route with only Points[0]: one vertex, and the markers head to that point.
    /// </summary>
    public void Darb()
    {
        isDrawing = false;
        Points_Select.Clear();

        PointCount = 1;

        Points_Select.Add(Points[0]);
        EndPoint = 0;

        // The same key, spelled "Lanquage", is read by katibe.showw. A missing key or an unknown
        // value matches no case, so the titles keep their previous text.
        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "Door";
                txt_Titr1.text = "Door";

                break;
            case "Persian":

                txt_Titr.text = "درب ورودی";
                txt_Titr1.text = "درب ورودی";

                break;
            case "France":

                txt_Titr.text = "la porte";
                txt_Titr1.text = "la porte";
                break;
            case "Turk":

                txt_Titr.text = "qapı";
                txt_Titr1.text = "qapı";
                break;


        }
     

        // Called last so the list and titles are complete when the line is built.
        DrawLines();
    }

    /// <summary>
    /// Route through Points 0 to 3, ending at index 3.
    /// </summary>
    public void katibe()
    {
        isDrawing = false;
        Points_Select.Clear();

        PointCount = 4;

        Points_Select.Add(Points[0]);
        Points_Select.Add(Points[1]);
        Points_Select.Add(Points[2]);
        Points_Select.Add(Points[3]);

        EndPoint = 3;

        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "inscription";
                txt_Titr1.text = "Inscription";

                break;
            case "Persian":

                txt_Titr.text = "کتیبه";
                txt_Titr1.text = "کتیبه";
                break;
            case "France":

                txt_Titr.text = "Une inscription";
                txt_Titr1.text = "Une inscription";
                break;
            case "Turk":

                txt_Titr.text = "yazi";
                txt_Titr1.text = "yazi";
                break;


        }
      
        DrawLines();
    }

    /// <summary>
    /// Route through Points 0 to 4. EndPoint is set after the title switch, which is fine because
    /// Update only reads it once DrawLines sets isDrawing.
    /// </summary>
    public void koolah()
    {
        isDrawing = false;
        Points_Select.Clear();

        PointCount = 5;

        Points_Select.Add(Points[0]);
        Points_Select.Add(Points[1]);
        Points_Select.Add(Points[2]);
        Points_Select.Add(Points[3]);
        Points_Select.Add(Points[4]);

        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "Hat";
                txt_Titr1.text = "Hat";

                break;
            case "Persian":

                txt_Titr.text = "کلاه";
                txt_Titr1.text = "کلاه";
                break;
            case "France":

                txt_Titr.text = "Chapeau";
                txt_Titr1.text = "Chapeau";
                break;
            case "Turk":

                txt_Titr.text = "Şapka";
                txt_Titr1.text = "Şapka";
                break;


        }
  

        EndPoint = 4;

        DrawLines();
    }


    /// <summary>
    /// Goes through Points 0, 1, 2, then 9 and 8, ending at Points[8].
    /// </summary>
    public void boghe()
    {
        isDrawing = false;
        Points_Select.Clear();

        PointCount = 5;

        Points_Select.Add(Points[0]);
        Points_Select.Add(Points[1]);
        Points_Select.Add(Points[2]);
        Points_Select.Add(Points[9]);
        Points_Select.Add(Points[8]);

        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "tomb";
                txt_Titr1.text = "tomb";

                break;
            case "Persian":

                txt_Titr.text = "بقعه";
                txt_Titr1.text = "بقعه";
                break;
            case "France":

                txt_Titr.text = "La tombe";
                txt_Titr1.text = "La tombe";
                break;
            case "Turk":

                txt_Titr.text = "Qəbir";
                txt_Titr1.text = "Qəbir";
                break;


        }
    
        EndPoint = 4;

        DrawLines();
    }


    /// <summary>
    /// Eight points, 0, 1, 2, 9, 10, 11, 12, 7, ending at Points[7].
    /// </summary>
    public void shahid()
    {
        isDrawing = false;
        Points_Select.Clear();

        PointCount = 8;

        Points_Select.Add(Points[0]);
        Points_Select.Add(Points[1]);
        Points_Select.Add(Points[2]);
        Points_Select.Add(Points[9]);
        Points_Select.Add(Points[10]);
        Points_Select.Add(Points[11]);
        Points_Select.Add(Points[12]);
        Points_Select.Add(Points[7]);


        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "Martyrdom";
                txt_Titr1.text = "Martyrdom";

                break;
            case "Persian":

                txt_Titr.text = "شهیدگاه";
                txt_Titr1.text = "شهیدگاه";
                break;
            case "France":

                txt_Titr.text = "Martyre";
                txt_Titr1.text = "Martyre";
                break;
            case "Turk":

                txt_Titr.text = "Şəhidlik";
                txt_Titr1.text = "Şəhidlik";
                break;


        }
  
        EndPoint = 7;

        DrawLines();
    }



    /// <summary>
    /// Eight points, 0, 1, 2, 3, 13, 14, 15, 5, ending at Points[5].
    /// </summary>
    public void chinii()
    {
        isDrawing = false;

        Points_Select.Clear();

        PointCount = 8;

        Points_Select.Add(Points[0]);
        Points_Select.Add(Points[1]);
        Points_Select.Add(Points[2]);
        Points_Select.Add(Points[3]);
        Points_Select.Add(Points[13]);
        Points_Select.Add(Points[14]);
        Points_Select.Add(Points[15]);
        Points_Select.Add(Points[5]);


        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "Chinese house";
                txt_Titr1.text = "Chinese house";

                break;
            case "Persian":

                txt_Titr.text = "چینی خانه";
                txt_Titr1.text = "چینی خانه";
                break;
            case "France":

                txt_Titr.text = "Maison chinoise";
                txt_Titr1.text = "Maison chinoise";
                break;
            case "Turk":

                txt_Titr.text = "Çin evi";
                txt_Titr1.text = "Çin evi";
                break;


        }
       
        EndPoint = 7;

        DrawLines();
    }



    /// <summary>
    /// Points 0 to 3 then 6, ending at Points[6].
    /// </summary>
    public void jannat()
    {
        isDrawing = false;
        Points_Select.Clear();

        PointCount = 5;

        Points_Select.Add(Points[0]);
        Points_Select.Add(Points[1]);
        Points_Select.Add(Points[2]);
        Points_Select.Add(Points[3]);
        Points_Select.Add(Points[6]);

        languageCode = PlayerPrefs.GetString("Lanquage");

        switch (languageCode)
        {

            case "English":

                txt_Titr.text = "Heaven House";
                txt_Titr1.text = "Heaven House";

                break;
            case "Persian":

                txt_Titr.text = "جنت سرا";
                txt_Titr1.text = "جنت سرا";
                break;
            case "France":

                txt_Titr.text = "Maison céleste";
                txt_Titr1.text = "Maison céleste";
                break;
            case "Turk":

                txt_Titr.text = "Cənnət Evi";
                txt_Titr1.text = "Cənnət Evi";
                break;

        }

        EndPoint = 4;

        DrawLines();
    }

}
