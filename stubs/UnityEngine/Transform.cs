// Stand-in for the Unity engine's Transform: a hierarchy of local positions, rotations and scales.
// Not the engine; written here from what the game's scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each parent link and child list in step, and derives world position, rotation and
    /// scale by walking up the parents and composing their local values.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>Changing the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Unity's parent setter also adjusts localScale so the world scale stays the same;
                // this stub keeps only world position and rotation and leaves localScale as it
                // was.
                var worldPosition = position;
                var worldRotation = rotation;
                SetParent(value);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        internal void SetParent(Transform value)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null) value.children.Add(this);
        }

        internal string Path
        {
            get { return parentTransform == null ? gameObject.name : parentTransform.Path + "/" + gameObject.name; }
        }

        Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPosition;
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
            }
            set
            {
                if (parentTransform == null)
                {
                    localPosition = value;
                    return;
                }
                var local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                var scale = parentTransform.lossyScale;
                localPosition = new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
            }
        }

        static float Divide(float value, float scale)
        {
            return scale == 0 ? 0 : value / scale;
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        /// <summary>The descendant at a path of child names such as "A/B", active or not.</summary>
        public Transform Find(string name)
        {
            var current = this;
            foreach (var part in name.Split('/'))
            {
                current = current.children.Find(child => child.gameObject.name == part);
                if (current == null) return null;
            }
            return current;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }
}
