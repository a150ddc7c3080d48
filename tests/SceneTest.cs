using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityStandIn;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays Unity's part: a clean scene for each test, objects, frames.</summary>
public abstract class SceneTest : IDisposable
{
    private static Servers servers;

    /// <summary>The servers stand-in, started once; WWW_SERVER points the app's requests at it.</summary>
    protected static Servers Servers
    {
        get
        {
            if (servers == null)
            {
                servers = new Servers(0);
                Environment.SetEnvironmentVariable("WWW_SERVER", servers.Url);
            }
            return servers;
        }
    }

    protected SceneTest()
    {
        Engine.Reset();
        _ = Servers;
    }

    public void Dispose() => Engine.Reset();

    protected static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        return typeof(T) == typeof(Transform) ? (T)(Component)g.transform : g.AddComponent<T>();
    }

    protected static void Frames(int count, float deltaTime = 0.5f)
    {
        for (int i = 0; i < count; i++) Engine.RunFrame(deltaTime);
    }

    /// <summary>Runs frames until done, waiting for requests in real time.</summary>
    protected static void RunUntil(Func<bool> done, float deltaTime = 0.5f)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.Elapsed.TotalSeconds < 20)
        {
            Engine.RunFrame(deltaTime);
            Thread.Sleep(2);
        }
        Assert.True(done());
    }

    protected static void RunUntilIdle() => RunUntil(() => Engine.RunningCoroutines == 0);
}
