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

        internal static MethodInfo FindMethod(Type type, string methodName)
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

        public Coroutine StartCoroutine(IEnumerator routine) => StartCoroutineCore(routine, null);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = null;
            for (Type t = GetType(); t != null && m == null; t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == methodName && mi.GetParameters().Length == (value == null ? 0 : 1)) { m = mi; break; }
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)m.Invoke(this, value == null ? null : new[] { value });
            return StartCoroutineCore(routine, methodName);
        }

        private Coroutine StartCoroutineCore(IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_Destroyed || m_GameObject == null || !m_GameObject.m_InScene || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine, methodName);
            m_Coroutines.Add(c);
            EngineLoop.RegisterCoroutine(c);
            c.Advance();
            return c;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
                if (ReferenceEquals(c.m_Routine, routine)) c.Stop();
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && ReferenceEquals(routine.m_Owner, this)) routine.Stop();
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
                if (c.m_MethodName == methodName) c.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines.ToArray()) c.Stop();
        }

        // ---------------------------------------------------------------- Invoke

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            MethodInfo m = FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            EngineLoop.RegisterInvoke(new EngineLoop.InvokeEntry(this, methodName, m, time, repeatRate));
        }

        public void CancelInvoke() => EngineLoop.CancelInvokes(this, null);
        public void CancelInvoke(string methodName) => EngineLoop.CancelInvokes(this, methodName);
        public bool IsInvoking() => EngineLoop.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => EngineLoop.IsInvoking(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }
}
