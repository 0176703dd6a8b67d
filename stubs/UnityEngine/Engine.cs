// Stand-in for the Unity engine's scene loading and frame loop, which cannot be had here: what the host calls
// to load a scene, run frames with the keys held, pressed and released, and send messages to an object's scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        // Loads a new scene: the objects enter it, then each gets Awake.
        public static void Load(IEnumerable<GameObject> objects)
        {
            scene.Clear();
            held.Clear();
            foreach (GameObject gameObject in objects)
            {
                enter(gameObject);
            }
            foreach (GameObject gameObject in scene.ToList())
            {
                awake(gameObject);
            }
        }

        // One frame: Start for scripts not yet started, then Update, on active objects only.
        public static void Frame(float deltaTime, IEnumerable<KeyCode> press = null, IEnumerable<KeyCode> release = null)
        {
            Time.deltaTime = deltaTime;
            pressed.Clear();
            released.Clear();
            pressed.UnionWith(press ?? Enumerable.Empty<KeyCode>());
            held.UnionWith(pressed);
            released.UnionWith(release ?? Enumerable.Empty<KeyCode>());
            held.ExceptWith(released);
            foreach (MonoBehaviour behaviour in live().Where(b => !b.started))
            {
                behaviour.started = true;
                invoke(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in live().Where(b => b.started))
            {
                if (scene.Contains(behaviour.gameObject) && behaviour.gameObject.activeInHierarchy)
                {
                    invoke(behaviour, "Update");
                }
            }
        }

        // Calls the method of that name, private ones too, on each script of the object.
        public static void Send(GameObject gameObject, string method, params object[] args)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                invoke(behaviour, method, args);
            }
        }

        // As scene loading does, a script's public string fields that hold null start as empty strings.
        internal static void enter(GameObject gameObject)
        {
            scene.Add(gameObject);
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
            {
                foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (field.FieldType == typeof(string) && field.GetValue(behaviour) == null)
                    {
                        field.SetValue(behaviour, string.Empty);
                    }
                }
            }
        }

        internal static void awake(GameObject gameObject)
        {
            Send(gameObject, "Awake");
        }

        internal static void leave(GameObject gameObject)
        {
            scene.Remove(gameObject);
            foreach (Transform child in gameObject.transform.children)
            {
                leave(child.gameObject);
            }
        }

        private static List<MonoBehaviour> live()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        private static void invoke(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (info != null)
            {
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
            }
        }
    }
}
