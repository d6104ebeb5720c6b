// Stand-in for the Unity engine's player loop and the device: scene load, frames, messages, Time,
// Input, Screen, Application and Handheld. Not the engine; written here from what the game's
// scripts call. The host (example/) loads a scene, sets the input and runs frames through Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static float gameTime;

        /// <summary>Activates the given objects and all below them together, as a scene load does.</summary>
        public static void LoadScene(params GameObject[] roots)
        {
            Activate(roots.SelectMany(Tree).ToList(), true);
        }

        /// <summary>Runs one frame of the given length in seconds, scaled by Time.timeScale.</summary>
        public static void RunFrame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            gameTime += Time.deltaTime;
            StartBehaviours();
            if (0 < Time.deltaTime)
            {
                // FixedUpdate runs once per frame with the whole scaled frame length here, and not
                // at all when paused; Unity runs it zero or more times per frame at a fixed step.
                Each("FixedUpdate");
                Physics.Step(Time.deltaTime);
            }
            StartBehaviours();
            Each("Update");
            Each("LateUpdate");
            Input.EndFrame();
            foreach (var destroy in destroys.Where(d => d.Value <= gameTime).ToList())
            {
                destroys.Remove(destroy);
                foreach (var obj in Tree(destroy.Key).Where(o => !o.destroyed))
                {
                    obj.destroyed = true;
                    foreach (var behaviour in obj.components.OfType<Behaviour>().Where(b => b.awoken).ToList()) Call(behaviour, "OnDestroy", null);
                }
                destroy.Key.transform.SetParent(null);
            }
            objects.RemoveAll(o => o.destroyed);
        }

        internal static void Destroy(GameObject gameObject, float seconds)
        {
            destroys.Add(new KeyValuePair<GameObject, float>(gameObject, gameTime + seconds));
        }

        internal static List<GameObject> Tree(GameObject root)
        {
            var list = new List<GameObject> { root };
            for (var i = 0; i < list.Count; i++)
            {
                list.AddRange(list[i].transform.children.Select(child => child.gameObject));
            }
            return list;
        }

        /// <summary>Sets every flag first, then wakes or disables each object's behaviours.</summary>
        internal static void Activate(IList<GameObject> list, bool state)
        {
            var changed = list.Where(o => o.activeSelf != state && !o.destroyed).ToList();
            foreach (var obj in changed) obj.activeSelf = state;
            foreach (var obj in changed)
            {
                foreach (var behaviour in obj.components.OfType<Behaviour>().ToList())
                {
                    if (state) Wake(behaviour);
                    else if (behaviour.awoken && behaviour.enabledSelf) Call(behaviour, "OnDisable", null);
                }
            }
        }

        internal static void Wake(Behaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake", null);
            }
            if (behaviour.enabledSelf && behaviour.gameObject.activeSelf) Call(behaviour, "OnEnable", null);
        }

        static IEnumerable<Behaviour> Running()
        {
            return objects.ToList().SelectMany(o => o.components.OfType<Behaviour>().ToList())
                .Where(b => b.enabledSelf && b.gameObject.activeSelf);
        }

        static void StartBehaviours()
        {
            foreach (var behaviour in Running().Where(b => !b.started).ToList())
            {
                if (!behaviour.enabledSelf || !behaviour.gameObject.activeSelf) continue;
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
        }

        static void Each(string methodName)
        {
            foreach (var behaviour in Running().Where(b => b.started).ToList())
            {
                if (behaviour.enabledSelf && behaviour.gameObject.activeSelf) Call(behaviour, methodName, null);
            }
        }

        /// <summary>Calls the behaviour's method of that name, whatever its access, with the value if it takes one.</summary>
        internal static void Call(Behaviour behaviour, string methodName, object value)
        {
            var type = behaviour.GetType();
            var key = type.FullName + "." + methodName;
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = type; method == null && t != null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                }
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                // An exception from a game method is rethrown here and ends the frame, whereas
                // Unity logs it and goes on with the other behaviours.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    /// <summary>The device's input; the host sets it, and presses last one frame.</summary>
    public static class Input
    {
        static readonly HashSet<string> buttons = new HashSet<string>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>
        /// Stays at this value until the host sets it; Unity reads the device's accelerometer.
        /// </summary>
        public static Vector3 acceleration { get; set; } = new Vector3(0, 0, -1);
        public static Vector3 mousePosition { get; set; }

        public static void PressButton(string buttonName)
        {
            buttons.Add(buttonName);
        }

        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        internal static void EndFrame()
        {
            buttons.Clear();
            keys.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed size in this stub, unlike Unity, which gives the window's or device's actual
        /// pixels.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>Whether Quit was called; the host ends when it is.</summary>
        public static bool isQuitRequested { get; private set; }

        public static void Quit()
        {
            // Here Quit only prints and sets the flag; Unity closes the player.
            Console.WriteLine("application: quit");
            isQuitRequested = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            // Prints instead of vibrating the device.
            Console.WriteLine("device: vibrate");
        }
    }
}
