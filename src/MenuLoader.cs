/*
 * Menu sets MenuRoot back to unit scale on all three axes, then loads the scene named menu.
 */
using ArabicSupport;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuLoader : MonoBehaviour
{
    public GameObject MenuRoot;
    private void Start()
    {

    }
    private void Update()
    {
        
    }
    public void Menu()
    {
        MenuRoot.transform.localScale = new Vector3(1, 1, 1);
        Application.LoadLevel("menu");
    }
}
