// A stand-in for the Unity engine: scene loading and the frame loop. Engine is the host's side, which the Unity player
// holds: the host registers the scene builders, loads the first scene and runs frames with the keys held.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Done after the current frame; static state stays.
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static string SceneName { get; private set; }

        internal static string pending;
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public static void LoadScene(string sceneName)
        {
            Objects.Clear();
            started.Clear();
            pending = null;
            SceneName = sceneName;
            Scenes[sceneName]();
        }

        // The keys go down on the first frame and come up after the last.
        public static void Run(int frames, params KeyCode[] keys)
        {
            held.Clear();
            held.UnionWith(keys);
            down.Clear();
            down.UnionWith(keys);
            for (int frame = 0; frame < frames; frame++)
            {
                Send("Start", started.Add);
                // Sent exactly once per frame in this stub; Unity runs FixedUpdate on a fixed
                // timestep, so zero or several times in a frame.
                Send("FixedUpdate", started.Contains);
                Send("Update", started.Contains);
                down.Clear();
                if (pending != null)
                {
                    LoadScene(pending);
                }
            }
            held.Clear();
        }

        // Only active objects' enabled behaviours get a message, checked as each one's turn comes.
        static void Send(string message, Func<MonoBehaviour, bool> ready)
        {
            foreach (GameObject gameObject in Objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && gameObject.activeSelf && behaviour.enabled && ready(behaviour))
                    {
                        behaviour.GetType()
                            .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                            ?.Invoke(behaviour, null);
                    }
                }
            }
        }
    }
}
