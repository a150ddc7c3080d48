/*
 * Keeps this UI object over a world target and controls a video along with its audio. Update
 * projects target through Cam each frame, and jannat_t and shahid_t switch it to temp[0] or
 * temp[1]. The parity of stopToggleCount records playback, and Hide and showw scale every entry in
 * points to 0 or 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class trg_main : MonoBehaviour
{
    private void Start()
    {
        this.spriteRenderer.sprite = this.sprites[0];
        // Adds the Canvas/Play (1) transform to points, then hides every entry.
        this.points.Add(GameObject.Find("Canvas/Play (1)").GetComponent<Transform>());
        for (int i = 0; i <= this.points.Count - 1; i++)
        {
            this.points[i].transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }

    public void jannat_t()
    {
        this.target = this.temp[0];
    }

    public void shahid_t()
    {
        this.target = this.temp[1];
    }

    private void Update()
    {
        transform.position = this.Cam.WorldToScreenPoint(this.target.position);
    }

    public void Stop_Video()
    {
        this.stopToggleCount++;
        // Starting from 1, the first press makes 2, which is even, so it pauses and shows
        // sprites[1]; the next press plays again.
        if (this.stopToggleCount % 2 == 0)
        {
            this.spriteRenderer.sprite = this.sprites[1];
            this.videoPlayer.Pause();
            this.audioOutput.Pause();
            return;
        }
        this.spriteRenderer.sprite = this.sprites[0];
        this.videoPlayer.Play();
        this.audioOutput.Play();
    }

    public void stop_Video()
    {
        this.spriteRenderer.sprite = this.sprites[1];
        // Zero makes the next Stop_Video count 1, which is odd, so that call plays.
        this.stopToggleCount = 0;
        this.videoPlayer.Stop();
        this.audioOutput.Stop();
    }

    public void reloadd()
    {
        // Resets the count to odd, so the next toggle pauses; the sprite is left as it was.
        this.stopToggleCount = 1;
        this.videoPlayer.Play();
        this.audioOutput.Play();
    }

    public void Hide()
    {
        for (int i = 0; i <= this.points.Count - 1; i++)
        {
            this.points[i].transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }

    public void showw()
    {
        for (int i = 0; i <= this.points.Count - 1; i++)
        {
            this.points[i].transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    public Transform[] temp;
    public Transform target;
    public Camera Cam;
    public VideoPlayer videoPlayer;
    public Image spriteRenderer;
    public Sprite[] sprites;
    public AudioSource audioOutput;
    public List<Transform> points = new List<Transform>();
    public int stopToggleCount = 1;
}
