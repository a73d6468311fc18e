// Stand-in for the Unity engine (UnityEngine): Transform, the position/rotation/scale node of the hierarchy (TRS math up the parent chain).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        internal override void ResetForClone(GameObject owner)
        {
            base.ResetForClone(owner);
            m_Parent = null;
            m_Children = new List<Transform>();
        }

        // Hooks the transform under parent without any world-space fix-up or messages (used while building copies).
        internal void AttachRaw(Transform parent)
        {
            m_Parent?.m_Children.Remove(this);
            m_Parent = parent;
            parent?.m_Children.Add(this);
        }

        // ---------------------------------------------------------------- hierarchy

        public Transform parent
        {
            get => m_Parent;
            set => SetParent(value);
        }

        // The world position, rotation and scale stay as they were.
        public void SetParent(Transform parent)
        {
            if (parent == m_Parent) return;
            for (Transform t = parent; t != null; t = t.m_Parent)
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("SetParent: " + parent.name + " is inside " + name + ".");
                    return;
                }
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            AttachRaw(parent);
            position = worldPos;
            rotation = worldRot;
            m_LocalScale = parent != null ? SafeDivide(worldScale, parent.lossyScale) : worldScale;
            // This stub sends no messages when the parent changes, while Unity sends
            // OnBeforeTransformParentChanged and OnTransformParentChanged.
            if (wasActive != gameObject.activeInHierarchy) EngineLoop.RefreshHierarchy(gameObject);
        }

        internal static Vector3 SafeDivide(Vector3 a, Vector3 b) =>
            new Vector3(b.x != 0f ? a.x / b.x : 0f, b.y != 0f ? a.y / b.y : 0f, b.z != 0f ? a.z / b.z : 0f);

        public int childCount => m_Children.Count;

        public Transform GetChild(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException here, while Unity throws a
            // UnityException for a child out of bounds.
            if (index < 0 || index >= m_Children.Count) throw new ArgumentOutOfRangeException(nameof(index), name + " has " + m_Children.Count + " children");
            return m_Children[index];
        }

        // Finds a descendant by relative path "A/B/C" (inactive ones too).
        public Transform Find(string n)
        {
            if (n == null) return null;
            if (n.Length == 0) return this;
            return FindPath(n.Split('/'), 0, false);
        }

        internal Transform FindPath(string[] parts, int index, bool activeOnly)
        {
            if (index >= parts.Length) return activeOnly && !gameObject.activeInHierarchy ? null : this;
            foreach (Transform child in m_Children)
            {
                if (child.name != parts[index] || child.gameObject.m_Destroyed) continue;
                if (activeOnly && !child.gameObject.activeInHierarchy) continue;
                Transform found = child.FindPath(parts, index + 1, activeOnly);
                if (found != null) return found;
            }
            return null;
        }

        public void SetAsFirstSibling()
        {
            // A root transform is left where it is in this stub, while Unity moves a root object
            // to the top of its scene.
            if (m_Parent == null) return;
            m_Parent.m_Children.Remove(this);
            m_Parent.m_Children.Insert(0, this);
        }

        // ---------------------------------------------------------------- local and world TRS

        public Vector3 localPosition
        {
            get => m_LocalPosition;
            set => m_LocalPosition = value;
        }

        public Vector3 localScale
        {
            get => m_LocalScale;
            set => m_LocalScale = value;
        }

        public Vector3 position
        {
            get => m_Parent != null ? m_Parent.TransformPoint(m_LocalPosition) : m_LocalPosition;
            set => m_LocalPosition = m_Parent != null ? m_Parent.InverseTransformPoint(value) : value;
        }

        public Quaternion rotation
        {
            get => m_Parent != null ? Quaternion.Multiply(m_Parent.rotation, m_LocalRotation) : m_LocalRotation;
            set => m_LocalRotation = Quaternion.Normalize(m_Parent != null ? Quaternion.Multiply(Quaternion.Inverse(m_Parent.rotation), value) : value);
        }

        /// <summary>
        /// eulerAngles is read-only in this stub, while Unity's Transform.eulerAngles can also be
        /// set.
        /// </summary>
        public Vector3 eulerAngles => rotation.eulerAngles;

        // Multiplies the scales up the chain (exact only without rotation in between).
        internal Vector3 lossyScale => m_Parent != null ? Vector3.Scale(m_Parent.lossyScale, m_LocalScale) : m_LocalScale;

        public Vector3 up => rotation * new Vector3(0f, 1f, 0f);

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = m_LocalRotation * Vector3.Scale(m_LocalScale, position) + m_LocalPosition;
            return m_Parent != null ? m_Parent.TransformPoint(p) : p;
        }

        internal Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = m_Parent != null ? m_Parent.InverseTransformPoint(position) : position;
            return SafeDivide(Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition), m_LocalScale);
        }
    }
}
