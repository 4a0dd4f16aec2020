// Stand-in for the Unity engine, not Unity's own code: the part of the engine that makes scripts
// run. The host builds each scene's objects when a scene loads and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string sceneToLoad;
        private static bool loading;

        /// <summary>
        /// Builds the objects of the named scene; handed in by the host, in place of scene files.
        /// </summary>
        public static Action<string> SceneBuilder;

        /// <summary>
        /// Raised for each change a player could see or hear: the object, what changed, the old
        /// and the new value. Quiet while a scene is unloaded and built.
        /// </summary>
        public static event Action<GameObject, string, string, string> Changed;

        public static GameObject[] Objects
        {
            get { return objects.ToArray(); }
        }

        /// <summary>
        /// One frame as in Unity: Start for each live script that has not started, then Update for
        /// each started one, then a requested scene load.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;

            foreach (MonoBehaviour script in LiveScripts())
            {
                if (!script.started && script.gameObject.IsLive)
                {
                    script.started = true;
                    script.Send("Start");
                }
            }

            foreach (MonoBehaviour script in LiveScripts())
            {
                if (script.started && script.gameObject.IsLive)
                {
                    script.Send("Update");
                }
            }

            if (sceneToLoad != null)
            {
                LoadScene();
            }
        }

        internal static void Report(GameObject source, string what, string oldValue, string newValue)
        {
            if (!loading && Changed != null)
            {
                Changed(source, what, oldValue, newValue);
            }
        }

        /// <summary>
        /// Awake runs once, when a script's object is first active in the hierarchy.
        /// </summary>
        internal static void Awaken(GameObject root)
        {
            foreach (GameObject gameObject in Objects)
            {
                if (gameObject.IsWithin(root) && gameObject.IsLive)
                {
                    foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
                    {
                        if (!script.awoken)
                        {
                            script.awoken = true;
                            script.Send("Awake");
                        }
                    }
                }
            }
        }

        private static List<MonoBehaviour> LiveScripts()
        {
            return objects.Where(o => o.IsLive).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        }

        private static void LoadScene()
        {
            string sceneName = sceneToLoad;
            sceneToLoad = null;
            loading = true;

            foreach (GameObject gameObject in Objects)
            {
                if (!gameObject.keptOnLoad && gameObject.transform.parent == null)
                {
                    Object.Destroy(gameObject);
                }
            }

            SceneBuilder(sceneName);
            loading = false;
            Report(null, "scene", null, sceneName);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Removes a GameObject and its children for good, kept ones too.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;

            if (gameObject != null && !gameObject.destroyed)
            {
                foreach (GameObject child in Engine.Objects)
                {
                    if (child.transform.parent == gameObject.transform)
                    {
                        Destroy(child);
                    }
                }

                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
                Engine.Report(gameObject, "destroyed", null, null);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Calls a Unity message method (Awake, Start, Update) when the script declares one.
        /// </summary>
        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);

            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame, as in Unity.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}
