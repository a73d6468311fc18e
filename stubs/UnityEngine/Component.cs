// Stand-in for the Unity engine (UnityEngine): Component and Behaviour, the parts attached to a GameObject.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [ThreadStatic] private static GameObject s_Owner;

        internal GameObject m_GameObject;

        protected Component()
        {
            // Lets field initialisers and constructors of a component see its GameObject.
            m_GameObject = s_Owner;
        }

        internal static Component Create(Type type, GameObject owner)
        {
            GameObject previous = s_Owner;
            s_Owner = owner;
            try
            {
                var c = (Component)Activator.CreateInstance(type, true);
                c.m_GameObject = owner;
                return c;
            }
            finally
            {
                s_Owner = previous;
            }
        }

        // Called on a memberwise copy made by Instantiate.
        internal virtual void ResetForClone(GameObject owner) => m_GameObject = owner;

        internal override string GetObjectName() => m_GameObject != null ? m_GameObject.name : "";
        internal override void SetObjectName(string value) { if (m_GameObject != null) m_GameObject.name = value; }

        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject != null ? m_GameObject.m_Transform : null;

        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                OnEnabledChanged();
            }
        }

        internal virtual void OnEnabledChanged() { }

        /// <summary>
        /// Internal in this stub, whereas Unity's Behaviour.isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled => m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy;
    }
}
