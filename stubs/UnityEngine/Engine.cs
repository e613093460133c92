// Stand-in for the Unity engine: Time, and Engine, the host part that Unity itself would be. It
// holds the scene and plays it a frame at a time; it is not in Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float time { get; internal set; }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        /// <summary>
        /// Plays one frame: Time advances, each enabled MonoBehaviour on an active object gets Awake
        /// and Start once before its first Update, then Update; then each Invoke that is due runs.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> running = ActiveComponents().OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in running.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Awake");
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in running)
            {
                behaviour.Call("Update");
            }
            foreach (var due in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
            {
                if (invokes.Remove(due))
                {
                    due.behaviour.Call(due.method);
                }
            }
        }

        /// <summary>The components of the active objects, in creation order.</summary>
        internal static IEnumerable<Component> ActiveComponents()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components);
        }

        /// <summary>Empties the scene and the pending Invokes and sets Time back: a new scene.</summary>
        public static void Clear()
        {
            scene.Clear();
            invokes.Clear();
            Time.deltaTime = 0;
            Time.time = 0;
            Time.timeScale = 1;
        }
    }
}
