// Stand-in for the Unity engine's player loop: the host (a test or the example) makes the objects,
// runs frames with RunFrame and reads here what the scripts asked the device to do.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    public static class Engine
    {
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        internal static readonly List<AsyncOperation> Loads = new List<AsyncOperation>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static long frame;

        /// <summary>The objects in the scene.</summary>
        public static IReadOnlyList<GameObject> Objects => Scene;

        /// <summary>Seconds of frames run since the last Reset.</summary>
        public static double Clock { get; private set; }

        /// <summary>The touches that Input reports, set by the host.</summary>
        public static List<Touch> Touches { get; } = new List<Touch>();

        /// <summary>The level that Application.LoadLevel last asked for, or null.</summary>
        public static string LoadedLevel { get; internal set; }

        /// <summary>The index that SceneManager.LoadSceneAsync last asked for, or -1.</summary>
        public static int LoadedSceneIndex { get; internal set; } = -1;

        public static bool QuitRequested { get; internal set; }

        public static string OpenedUrl { get; internal set; }

        public static int RunningCoroutines => coroutines.Count;

        /// <summary>
        /// One frame of deltaTime seconds: scene loads advance, each enabled script's Start runs once
        /// before its first Update, then Update, then each running coroutine takes one step.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            Clock += deltaTime;
            foreach (AsyncOperation load in Loads.ToList())
            {
                if (load.progress >= 0.9f)
                {
                    load.isDone = true;
                    Loads.Remove(load);
                }
                else
                {
                    load.progress = System.Math.Min(0.9f, load.progress + 0.1f);
                }
            }
            List<MonoBehaviour> scripts = Scene.ToList().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => s.enabled && !s.started && !s.destroyed))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.enabled && !s.destroyed))
            {
                Call(script, "Update");
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.frame == frame || c.routine.Current is CustomYieldInstruction y && y.keepWaiting) continue;
                Step(c);
            }
        }

        private static void Call(MonoBehaviour script, string method)
        {
            for (System.Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(script, null);
                    return;
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner) => coroutines.RemoveAll(c => c.owner == owner);

        private static void Step(Coroutine c)
        {
            c.frame = frame;
            if (c.owner.destroyed || !c.routine.MoveNext()) coroutines.Remove(c);
        }

        /// <summary>Clears the scene, the clock, PlayerPrefs and all that was recorded.</summary>
        public static void Reset()
        {
            Scene.Clear();
            Loads.Clear();
            coroutines.Clear();
            Touches.Clear();
            PlayerPrefs.DeleteAll();
            Clock = 0;
            Time.deltaTime = 0;
            LoadedLevel = null;
            LoadedSceneIndex = -1;
            QuitRequested = false;
            OpenedUrl = null;
            Cafebit.AndroidToast.Instance.LastText = null;
        }
    }
}
