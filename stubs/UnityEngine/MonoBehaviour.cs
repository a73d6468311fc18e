// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, the script base; its messages are called by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_EnabledNotified;
        internal List<Coroutine> m_Coroutines = new List<Coroutine>();

        internal override void ResetForClone(GameObject owner)
        {
            base.ResetForClone(owner);
            m_Awoken = false;
            m_Started = false;
            m_EnabledNotified = false;
            m_Coroutines = new List<Coroutine>();
        }

        internal override void OnEnabledChanged() => RefreshState();

        // Brings the messages up to date with the current state: Awake once the object is active in the scene,
        // OnEnable/OnDisable when "active and enabled" changes; coroutines stop when the object goes inactive.
        internal void RefreshState()
        {
            if (m_Destroyed || m_GameObject == null || !m_GameObject.m_InScene) return;
            if (!m_Awoken && m_GameObject.activeInHierarchy)
            {
                m_Awoken = true;
                SendMessageByName("Awake");
                if (m_Destroyed) return;
            }
            bool goActive = m_GameObject.activeInHierarchy;
            bool want = goActive && m_Enabled && m_Awoken;
            if (want && !m_EnabledNotified)
            {
                m_EnabledNotified = true;
                SendMessageByName("OnEnable");
            }
            else if (!want && m_EnabledNotified)
            {
                m_EnabledNotified = false;
                SendMessageByName("OnDisable");
            }
            if (!goActive) StopAllCoroutines();
        }

        // ---------------------------------------------------------------- messages by reflection

        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        private static MethodInfo FindMethod(Type type, string methodName)
        {
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue((type, methodName), out MethodInfo cached)) return cached;
                MethodInfo found = null;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    found = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, Type.EmptyTypes, null);
                s_Methods[(type, methodName)] = found;
                return found;
            }
        }

        // Calls a parameterless method by name if the script has one; exceptions are logged, as Unity does.
        internal object SendMessageByName(string methodName)
        {
            MethodInfo m = FindMethod(GetType(), methodName);
            if (m == null) return null;
            try
            {
                return m.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        internal void CallStart()
        {
            m_Started = true;
            if (SendMessageByName("Start") is IEnumerator routine && !m_Destroyed && m_GameObject.activeInHierarchy)
                StartCoroutine(routine);
        }

        // ---------------------------------------------------------------- coroutines

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // A null routine throws ArgumentNullException in this stub, whereas Unity throws
            // NullReferenceException, so a catch written for one will not catch the other.
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            if (m_Destroyed || m_GameObject == null || !m_GameObject.m_InScene || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("StartCoroutine: " + name + " is not active in the scene.");
                return null;
            }
            var c = new Coroutine(this, routine);
            m_Coroutines.Add(c);
            EngineLoop.RegisterCoroutine(c);
            c.Advance();
            return c;
        }

        internal void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines.ToArray()) c.Stop();
        }

        public static void print(object message) => Debug.Log(message);
    }
}
