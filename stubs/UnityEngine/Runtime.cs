// Stand-in for Unity's runtime services (Time, PlayerPrefs, Application, Debug, Input, Screen,
// WaitForSecondsRealtime, AsyncOperation, SceneManager, WWW, WWWForm): only what src/ calls.
// What the device would do (load a level, quit, open a URL) is recorded in UnityStandIn.Engine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using UnityStandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        /// <summary>
        /// Sums the deltaTime passed to RunFrame instead of reading a real clock as Unity does.
        /// </summary>
        public static float realtimeSinceStartup => (float)Engine.Clock;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and are cleared by Engine.Reset; Unity writes them to disk.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.LoadedLevel = name;

        public static void Quit() => Engine.QuitRequested = true;

        public static void OpenURL(string url) => Engine.OpenedUrl = url;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed size here; Unity reports the real screen or window.
        /// </summary>
        public static int width => 1920;

        public static int height => 1080;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }

        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        public static int touchCount => Engine.Touches.Count;

        public static Touch GetTouch(int index) => Engine.Touches[index];
    }

    /// <summary>A coroutine that yields one of these resumes once keepWaiting is false.</summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly double waitUntil;

        public WaitForSecondsRealtime(float time)
        {
            // The wait ends after enough frames' deltaTime has run, not after real seconds as in
            // Unity.
            waitUntil = Engine.Clock + time;
        }

        public override bool keepWaiting => Engine.Clock < waitUntil;
    }

    public class AsyncOperation : CustomYieldInstruction
    {
        /// <summary>
        /// Stays at 0.9 once isDone, as Engine.RunFrame leaves it; Unity reports 1 when the load
        /// has finished.
        /// </summary>
        public float progress { get; internal set; }

        public bool isDone { get; internal set; }

        public override bool keepWaiting => !isDone;
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>
    /// A real HTTP request: GET, or a form POST with a WWWForm. Where the environment variable
    /// WWW_SERVER is set, it takes the place of the scheme and host of every URL.
    /// </summary>
    public class WWW : CustomYieldInstruction
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Task<(string text, string error)> request;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            string server = Environment.GetEnvironmentVariable("WWW_SERVER");
            if (!string.IsNullOrEmpty(server)) url = server.TrimEnd('/') + new Uri(url).PathAndQuery;
            request = Send(url, form);
        }

        private static async Task<(string, string)> Send(string url, WWWForm form)
        {
            try
            {
                using HttpResponseMessage response = form == null
                    ? await client.GetAsync(url)
                    : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                string error = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
                return (await response.Content.ReadAsStringAsync(), error);
            }
            catch (Exception e)
            {
                return ("", e.Message);
            }
        }

        public bool isDone => request.IsCompleted;

        public string text => isDone ? request.Result.text : "";

        /// <summary>Null, or why the request failed: no connection or an HTTP error status.</summary>
        public string error => isDone ? request.Result.error : null;

        public override bool keepWaiting => !isDone;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            Engine.LoadedSceneIndex = sceneBuildIndex;
            AsyncOperation operation = new AsyncOperation();
            Engine.Loads.Add(operation);
            return operation;
        }
    }
}
