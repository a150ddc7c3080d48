/*
 * Loads a scene by build index asynchronously, showing whole-percent progress on a slider and text
 * label every frame until done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneLoader : MonoBehaviour
{


	public Slider slider;
	public Text ProgressText;

	public void LoadLevel (int sceneIndex)
	{
		StartCoroutine (LoadAsynchronously (sceneIndex));
	}

	IEnumerator LoadAsynchronously (int sceneIndex)
	{
		AsyncOperation operation = SceneManager.LoadSceneAsync (sceneIndex);
		while (!operation.isDone) {

			transform.localScale = new Vector3 (1.05f, 1.05f, 1f);
			// Load progress holds at 0.9 until activation, so dividing by 0.9 rescales it: 0.45
			// becomes 0.5, shown as 50%.
			float progress = Mathf.Clamp01 (operation.progress / .9f);
			int wholePercent = (int)(progress * 100f);
			slider.value = wholePercent;


			ProgressText.text = wholePercent + "%";

			yield return null;
		}

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
