// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what src/ calls, so its scripts run without the Unity engine.
// The frames that drive them are run by UnityStandIn.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Only this conversion treats a destroyed object as gone; Unity also overloads == and !=,
        /// but here obj == null stays false after Destroy.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = source.Clone(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (original is GameObject) return (T)(Object)copy;
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        public static void Destroy(Object obj)
        {
            // Takes effect at once, children first; Unity defers Destroy to the end of the frame.
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) Destroy(child.gameObject);
                g.transform.parent = null;
                Engine.Scene.Remove(g);
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Scene.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            // includeInactive is ignored; the stub has no inactive objects.
            return components.OfType<T>()
                .Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }

        /// <summary>A path "A/B" finds an object named B whose parent is named A.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Engine.Scene.FirstOrDefault(g =>
            {
                Transform t = g.transform;
                for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
                {
                    if (t == null || t.gameObject.name != path[i]) return false;
                }
                return true;
            });
        }

        internal GameObject Clone(Transform parent)
        {
            // Clone runs for each child, so every level of the copy gets the suffix; Unity adds it
            // to the root copy only.
            GameObject copy = new GameObject(name + "(Clone)");
            copy.transform.localScale = transform.localScale;
            copy.transform.parent = parent;
            foreach (Component c in components.Skip(1))
            {
                Component cc = c.Copy();
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StopAllCoroutines() => Engine.StopCoroutines(this);

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal long frame;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        /// <summary>
        /// Position, rotation and scale are stored apart from the parent, so moving a parent leaves
        /// its children in place, unlike Unity.
        /// </summary>
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position, new Vector3(0, 1, 0));
        }
    }
}
