// Stand-in for the Unity engine (UnityEngine): Transform. Positions add up along parents; no rotation.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World position here is the parent's position plus localPosition, with no rotation or scale
    /// applied, whereas Unity's Transform also applies the parent's rotation and scale.
    /// </summary>
    public sealed class Transform : Component
    {
        Transform parentT;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        /// <summary>Setting the parent keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get { return parentT; }
            set
            {
                var world = position;
                SetParentRaw(value);
                position = world;
                Engine.Refresh(gameObject);
            }
        }

        internal void SetParentRaw(Transform value)
        {
            if (parentT != null) parentT.children.Remove(this);
            parentT = value;
            if (value != null) value.children.Add(this);
        }

        internal void Detach() { SetParentRaw(null); }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        internal Transform[] Children() { return children.ToArray(); }
    }
}
