// Starts the app's first scene as Unity would: the intro video object with its VideoPlayer and
// Animator, frames until IntroVideo's coroutine has ended, against the servers stand-in.
using System;
using System.Diagnostics;
using System.Threading;
using Cafebit;
using UnityEngine;
using UnityEngine.Video;
using UnityStandIn;

using (Servers servers = new Servers(0))
{
    Environment.SetEnvironmentVariable("WWW_SERVER", servers.Url);
    GameObject scene = new GameObject("IntroVideo");
    IntroVideo intro = scene.AddComponent<IntroVideo>();
    intro.videoPlayer = scene.AddComponent<VideoPlayer>();
    intro.anim = scene.AddComponent<Animator>();

    Engine.RunFrame(0.5f);
    Console.WriteLine("video playing: " + intro.videoPlayer.isPlaying);
    Stopwatch watch = Stopwatch.StartNew();
    while (Engine.RunningCoroutines > 0 && watch.Elapsed.TotalSeconds < 30)
    {
        Engine.RunFrame(0.5f);
        Thread.Sleep(5);
    }
    Console.WriteLine("after " + Engine.Clock + " s of frames, video playing: " + intro.videoPlayer.isPlaying);
    Console.WriteLine("toast shown: " + (AndroidToast.Instance.LastText ?? "(none)"));
    Console.WriteLine("registration form shown: " + intro.anim.GetBool("anim"));
    Console.WriteLine("level loaded: " + (Engine.LoadedLevel ?? "(none)"));
}
