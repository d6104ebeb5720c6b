// Stand-in for the Unity engine's GameObject (3.x API: each object's own active flag).
// Not the engine; written here from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal bool activeSelf;
        internal readonly List<Component> components = new List<Component>();

        public int layer;

        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf = active;
            transform = (Transform)Add(typeof(Transform));
            Engine.objects.Add(this);
        }

        /// <summary>This object's own flag: setting it wakes or disables this object's behaviours only.</summary>
        public bool active
        {
            get { return activeSelf; }
            set { Engine.Activate(new[] { this }, value); }
        }

        public void SetActiveRecursively(bool state)
        {
            Engine.Activate(Engine.Tree(this), state);
        }

        internal Component Add(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Add(typeof(T));
            if (activeSelf && component is Behaviour behaviour) Engine.Wake(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>This object's components first, then those of the active objects below it.</summary>
        public T[] GetComponentsInChildren<T>() where T : class
        {
            return Engine.Tree(this).Where(o => o == this || o.activeSelf)
                .SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<Behaviour>().ToList())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }

        /// <summary>Sends to every behaviour of this object and of its active descendants.</summary>
        public void BroadcastMessage(string methodName)
        {
            foreach (var obj in Engine.Tree(this).Where(o => o.activeSelf).ToList())
            {
                obj.SendMessage(methodName);
            }
        }

        /// <summary>An active object whose path of names ends with the given "A/B".</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf
                && ("/" + o.transform.Path).EndsWith("/" + name));
        }
    }
}
