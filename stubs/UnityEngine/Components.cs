// Stand-in for Unity's components and assets (Camera, Animator, AudioSource, Renderer,
// LineRenderer, Collider, Material, Texture, Sprite, TextAnchor, HeaderAttribute) and for
// UnityEngine.UI and UnityEngine.Video: only what src/ calls, holding the state that scripts set
// and read. Nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        /// <summary>
        /// Perspective projection onto Screen.width x Screen.height pixels, origin bottom left; z is
        /// the depth along the camera's forward.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            // Unity measures against the camera's own pixel rectangle, but this stub always uses
            // the fixed 1920 by 1080 that Screen returns.
            float h = MathF.Tan(fieldOfView * MathF.PI / 360f), aspect = (float)Screen.width / Screen.height;
            return new Vector3(
                (p.x / (p.z * h * aspect) + 1) / 2 * Screen.width,
                (p.y / (p.z * h) + 1) / 2 * Screen.height,
                p.z);
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }

        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying turns true even with no clip and stays true until Pause or Stop, while Unity
        /// needs a clip and clears isPlaying when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;

        public void Stop() => isPlaying = false;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[0];

        public int positionCount
        {
            get => positions.Length;
            set => Array.Resize(ref positions, value);
        }

        public void SetVertexCount(int count) => positionCount = count;

        public void SetPosition(int index, Vector3 position) => positions[index] = position;

        public Vector3 GetPosition(int index) => positions[index];
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Color color { get; set; }

        public Texture mainTexture { get; set; }
    }

    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped; Unity keeps it in a header field for the Inspector.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";

        public TextAnchor alignment { get; set; }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Dropdown : MonoBehaviour
    {
        public int value { get; set; }
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets isPlaying at once; unlike Unity, nothing is prepared or decoded first.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;

        public void Stop() => isPlaying = false;
    }
}
