/*
 * Posts four input field values as a form to the configured URL, then marks registration in
 * PlayerPrefs and loads the menu scene unless the request failed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class server : MonoBehaviour
{
	public InputField[] inf;

	public string link;

	public void Save ()
	{
		StartCoroutine (SaveServer ());
	}

	public IEnumerator SaveServer ()
	{
		yield return new WaitForSecondsRealtime (0.2f);
		WWWForm form = new WWWForm ();
		// Needs at least four fields in inf.
		form.AddField ("Username", inf [0].text);
		form.AddField ("Ph_num", inf [1].text);
		form.AddField ("City", inf [2].text);
		form.AddField ("Age", inf [3].text);

		WWW www = new WWW (link, form);
		yield return www;
		Debug.Log (www.text);
		if (!string.IsNullOrEmpty (www.error))
			yield break;

		PlayerPrefs.SetInt ("regg", 1);
		Application.LoadLevel ("menu");
	}
}
