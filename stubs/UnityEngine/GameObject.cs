// Stand-in for the Unity engine, not Unity's own code: game objects, their components and transforms.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public string tag { get; set; }

        public bool activeSelf { get; private set; }

        public Transform transform { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool IsLive
        {
            get { return !destroyed && activeInHierarchy; }
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Awaken(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Showing an object starts the scripts of it and its children that are now active in the
        /// hierarchy; hiding it stops them.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                Engine.Report(this, "active", activeSelf ? "shown" : "hidden", value ? "shown" : "hidden");
                activeSelf = value;
                Engine.Awaken(this);
            }
        }

        internal bool IsWithin(GameObject root)
        {
            return this == root || (transform.parent != null && transform.parent.gameObject.IsWithin(root));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        private Vector3 position;

        public Transform parent { get; set; }

        public Vector3 localPosition
        {
            get { return position; }
            set
            {
                Engine.Report(gameObject, "position", position.ToString(), value.ToString());
                position = value;
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return "(" + string.Join(", ", new[] { x, y, z }.Select(Number.Format)) + ")";
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return "(" + string.Join(", ", new[] { r, g, b, a }.Select(Number.Format)) + ")";
        }
    }

    internal static class Number
    {
        public static string Format(float value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
