// A plain stand-in for the Unity engine: only what src/ and example/ call, so the scripts run here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        internal bool started;

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class GameObject
    {
        // The loaded scene, in the order its objects were made.
        public static readonly List<GameObject> scene = new List<GameObject>();
        public readonly string name;
        public bool activeSelf = true;
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        // Sees active objects only.
        public static GameObject Find(string name)
        {
            return scene.Find(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return (T)components.Find(c => c is T);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Send(component, "Awake");
            return component;
        }

        // One frame: Start once, then Update, to each script of each active object.
        public static void Step()
        {
            foreach (GameObject gameObject in scene.ToArray())
            {
                if (!gameObject.activeSelf)
                {
                    continue;
                }
                foreach (MonoBehaviour script in gameObject.components)
                {
                    if (!script.started)
                    {
                        script.started = true;
                        Send(script, "Start");
                    }
                    Send(script, "Update");
                }
            }
        }

        // Engine messages go by name to the scripts' own, private, methods.
        private static void Send(MonoBehaviour script, string message)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, null);
        }
    }

    public static class Time
    {
        // Seconds since the start; the player sets it each frame.
        public static float time;
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace TMPro
{
}
