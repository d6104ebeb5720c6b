// Stand-in for the Unity engine's Object: names, null-equality after Destroy, Instantiate and Destroy.
// Not the engine; written here from what the game's scripts call.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            var aNull = ReferenceEquals(a, null) || a.destroyed;
            var bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject gameObject)
            {
                var transform = gameObject.transform;
                return Instantiate(original, transform.position, transform.rotation);
            }
            if (original is TextAsset textAsset)
            {
                return new TextAsset { name = textAsset.name, text = textAsset.text };
            }
            throw new ArgumentException("Instantiate: cannot copy " + original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Copy((GameObject)original, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Activate(new[] { copy }, true);
            return copy;
        }

        /// <summary>Copies the object, its components (public fields) and its children, all inactive.</summary>
        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""), false);
            copy.layer = original.layer;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components)
            {
                if (component is Transform) continue;
                var added = copy.Add(component.GetType());
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(added, field.GetValue(component));
                }
                if (component is Behaviour behaviour) ((Behaviour)added).enabledSelf = behaviour.enabledSelf;
            }
            foreach (var child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj is GameObject gameObject) Engine.Destroy(gameObject, t);
        }
    }
}
