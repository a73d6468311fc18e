// Stand-in for the Unity engine (UnityEngine): GameObject, a named node holding components, found by name or path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        // False for the templates that Resources.Load makes: they are not in the scene and get no messages.
        internal bool m_InScene;
        internal string m_Tag = "";
        private string m_GoName;

        public GameObject(string name) : this(name, true, true)
        {
            EngineLoop.RegisterGameObject(this);
        }

        internal GameObject(string name, bool inScene, bool createTransform)
        {
            m_GoName = name ?? "";
            m_InScene = inScene;
            if (createTransform)
            {
                m_Transform = new Transform();
                m_Transform.m_GameObject = this;
                m_Components.Add(m_Transform);
            }
        }

        internal override string GetObjectName() => m_GoName;
        internal override void SetObjectName(string value) => m_GoName = value ?? "";

        public Transform transform => m_Transform;

        public string tag
        {
            get => m_Tag;
            // Any string is accepted and null becomes empty in this stub, while Unity throws for a
            // tag not defined in the project.
            set => m_Tag = value ?? "";
        }

        public bool activeSelf => m_ActiveSelf;

        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf) return false;
                Transform parent = m_Transform != null ? m_Transform.m_Parent : null;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (was != activeInHierarchy) EngineLoop.RefreshHierarchy(this);
        }

        // ---------------------------------------------------------------- components

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform)) ReplaceTransform(new RectTransform());
                return m_Transform;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.Required) == null) AddComponent(req.Required);

            Component c = Component.Create(componentType, this);
            m_Components.Add(c);
            if (m_InScene && c is MonoBehaviour mb)
            {
                EngineLoop.RegisterBehaviour(mb);
                mb.RefreshState();
            }
            return c;
        }

        private void ReplaceTransform(Transform replacement)
        {
            Transform old = m_Transform;
            replacement.m_GameObject = this;
            replacement.m_LocalPosition = old.m_LocalPosition;
            replacement.m_LocalRotation = old.m_LocalRotation;
            replacement.m_LocalScale = old.m_LocalScale;
            replacement.m_Parent = old.m_Parent;
            replacement.m_Children = old.m_Children;
            foreach (Transform child in replacement.m_Children) child.m_Parent = replacement;
            if (old.m_Parent != null)
            {
                int i = old.m_Parent.m_Children.IndexOf(old);
                old.m_Parent.m_Children[i] = replacement;
            }
            m_Components[m_Components.IndexOf(old)] = replacement;
            m_Transform = replacement;
            old.m_Children = new List<Transform>();
            old.m_Parent = null;
            old.m_Destroyed = true;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        internal Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        // Depth first, this object first; inactive objects are skipped.
        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T));

        private Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                c = child.gameObject.GetComponentInChildren(type);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var result = new List<T>();
            CollectInChildren(includeInactive, result);
            return result.ToArray();
        }

        private void CollectInChildren<T>(bool includeInactive, List<T> into)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T t) into.Add(t);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.gameObject.CollectInChildren(includeInactive, into);
        }

        // ---------------------------------------------------------------- find

        // "Name" finds any active object so named; "A/B/C" starts from an active root object named A (then, failing
        // that, from any active object named A) and follows child names; "/A/B" only from a root. Templates are not searched.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            List<GameObject> all = EngineLoop.SceneObjectsSnapshot();
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in all)
                    if (go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split('/');
            foreach (bool roots in new[] { true, false })
            {
                if (!roots && rootOnly) break;
                foreach (GameObject go in all)
                {
                    if ((go.transform.m_Parent == null) != roots || go.name != parts[0] || !go.activeInHierarchy) continue;
                    Transform found = go.transform.FindPath(parts, 1, true);
                    if (found != null) return found.gameObject;
                }
            }
            return null;
        }
    }
}
