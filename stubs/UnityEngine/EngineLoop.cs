// Stand-in for the Unity engine (UnityEngine): EngineLoop, the host's frame step (the one member that is not Unity's),
// and the scene bookkeeping behind it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal const double TimeEpsilon = 1e-5;

        private static readonly List<GameObject> s_SceneObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<PendingDestroy> s_PendingDestroys = new List<PendingDestroy>();
        private static readonly object s_StepLock = new object();
        private static bool s_InFrame;
        private static bool s_InEndOfFrame;

        /// <summary>
        /// Runs frames of the game. Each frame: Time advances by 1/60 s (times timeScale); Start runs for
        /// behaviours not started yet; Update; due coroutines and Invokes; LateUpdate; coroutines waiting for
        /// the end of the frame; then due Destroys. Everything added during a frame begins on the next one.
        /// </summary>
        public static void Step(int frames = 1)
        {
            // The engine is single-threaded: another thread waits for the running step to end.
            lock (s_StepLock)
            {
                if (s_InFrame) throw new InvalidOperationException("EngineLoop.Step can't be called from inside a frame.");
                for (int i = 0; i < frames; i++) RunFrame();
                PlayerPrefs.SaveIfDirty();
            }
        }

        private static void RunFrame()
        {
            s_InFrame = true;
            try
            {
                Time.AdvanceFrame();

                MonoBehaviour[] behaviours = s_Behaviours.ToArray();
                foreach (MonoBehaviour b in behaviours)
                    if (!b.m_Started && b.m_Awoken && b.isActiveAndEnabled) b.CallStart();

                foreach (MonoBehaviour b in behaviours)
                    if (b.m_Started && b.isActiveAndEnabled) b.SendMessageByName("Update");

                foreach (Coroutine c in s_Coroutines.ToArray())
                    if (c.IsReady(false)) c.Advance();
                RunInvokes();

                foreach (MonoBehaviour b in behaviours)
                    if (b.m_Started && b.isActiveAndEnabled) b.SendMessageByName("LateUpdate");

                s_InEndOfFrame = true;
                foreach (Coroutine c in s_Coroutines.ToArray())
                    if (c.IsReady(true)) c.Advance();
                s_InEndOfFrame = false;

                RunDestroys();
                s_Coroutines.RemoveAll(c => c.m_Done);
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
                s_SceneObjects.RemoveAll(g => g.m_Destroyed);
            }
            finally
            {
                s_InFrame = false;
                s_InEndOfFrame = false;
            }
        }

        // OnApplicationQuit goes to every awoken script of the scene.
        internal static void SendApplicationQuit()
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Awoken && !b.m_Destroyed) b.SendMessageByName("OnApplicationQuit");
        }

        // The frame in which a WaitForEndOfFrame made now resumes.
        internal static int EndOfFrameTarget() => s_InFrame && !s_InEndOfFrame ? Time.frameCount : Time.frameCount + 1;

        // ---------------------------------------------------------------- registry

        internal static void RegisterGameObject(GameObject go) => s_SceneObjects.Add(go);
        internal static void RegisterBehaviour(MonoBehaviour b) => s_Behaviours.Add(b);
        internal static void RegisterCoroutine(Coroutine c) => s_Coroutines.Add(c);

        internal static List<GameObject> SceneObjectsSnapshot()
        {
            var list = new List<GameObject>(s_SceneObjects.Count);
            foreach (GameObject go in s_SceneObjects)
                if (!go.m_Destroyed) list.Add(go);
            return list;
        }

        // Adds a freshly built (copied or loaded) hierarchy to the scene.
        internal static void RegisterHierarchy(GameObject root)
        {
            root.m_InScene = true;
            s_SceneObjects.Add(root);
            foreach (Component c in root.m_Components)
                if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
            foreach (Transform child in root.transform.m_Children) RegisterHierarchy(child.gameObject);
        }

        // Sends Awake/OnEnable/OnDisable through a hierarchy whose active state may have changed.
        internal static void RefreshHierarchy(GameObject root)
        {
            if (root.m_Destroyed) return;
            foreach (Component c in root.m_Components.ToArray())
                if (c is MonoBehaviour mb) mb.RefreshState();
            foreach (Transform child in root.transform.m_Children.ToArray()) RefreshHierarchy(child.gameObject);
        }

        // Active components of the scene of the given type, in creation order.
        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (GameObject go in SceneObjectsSnapshot())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                    continue;
                }
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---------------------------------------------------------------- Invoke

        internal sealed class InvokeEntry
        {
            internal readonly MonoBehaviour Owner;
            internal readonly string Name;
            internal readonly MethodInfo Method;
            internal readonly float Repeat;
            internal double Time;
            internal int Frame;
            internal bool Cancelled;

            internal InvokeEntry(MonoBehaviour owner, string name, MethodInfo method, float delay, float repeat)
            {
                Owner = owner;
                Name = name;
                Method = method;
                Repeat = repeat;
                Time = UnityEngine.Time.timeAsDouble + Math.Max(0f, delay);
                Frame = UnityEngine.Time.frameCount + 1;
            }
        }

        internal static void RegisterInvoke(InvokeEntry entry) => s_Invokes.Add(entry);

        internal static void CancelInvokes(MonoBehaviour owner, string name)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (ReferenceEquals(e.Owner, owner) && (name == null || e.Name == name)) e.Cancelled = true;
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (!e.Cancelled && ReferenceEquals(e.Owner, owner) && (name == null || e.Name == name)) return true;
            return false;
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Cancelled) continue;
                if (!e.Owner) { e.Cancelled = true; continue; }
                if (Time.frameCount < e.Frame || Time.timeAsDouble + TimeEpsilon < e.Time) continue;
                if (e.Repeat > 0f)
                {
                    e.Time += e.Repeat;
                    e.Frame = Time.frameCount + 1;
                }
                else e.Cancelled = true;
                try
                {
                    e.Method.Invoke(e.Owner, null);
                }
                catch (TargetInvocationException ex)
                {
                    Debug.LogException(ex.InnerException ?? ex);
                }
            }
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        // ---------------------------------------------------------------- Destroy

        private struct PendingDestroy
        {
            internal Object Target;
            internal double Time;
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_PendingDestroys.Add(new PendingDestroy { Target = obj, Time = Time.timeAsDouble + Math.Max(0f, delay) });
        }

        private static void RunDestroys()
        {
            for (int round = 0; round < 100; round++)
            {
                var due = new List<Object>();
                for (int i = 0; i < s_PendingDestroys.Count; i++)
                {
                    if (Time.timeAsDouble + TimeEpsilon < s_PendingDestroys[i].Time) continue;
                    due.Add(s_PendingDestroys[i].Target);
                    s_PendingDestroys.RemoveAt(i--);
                }
                if (due.Count == 0) return;
                foreach (Object o in due) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            switch (obj)
            {
                case GameObject go:
                    DestroyGameObject(go);
                    break;
                case Transform t:
                    Debug.LogError("Destroying the Transform component of " + t.name + " is not permitted. Destroy the GameObject instead.");
                    break;
                case Component c:
                    DestroyComponent(c);
                    break;
                default:
                    obj.m_Destroyed = true;
                    break;
            }
        }

        private static void DestroyGameObject(GameObject go)
        {
            var all = new List<GameObject>();
            Collect(go, all);
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_EnabledNotified && !mb.m_Destroyed)
                    {
                        mb.m_EnabledNotified = false;
                        mb.SendMessageByName("OnDisable");
                    }
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    {
                        mb.StopAllCoroutines();
                        CancelInvokes(mb, null);
                        if (mb.m_Awoken) mb.SendMessageByName("OnDestroy");
                    }
            Transform parent = go.transform.m_Parent;
            parent?.m_Children.Remove(go.transform);
            go.transform.m_Parent = null;
            foreach (GameObject g in all)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components) c.m_Destroyed = true;
            }
        }

        private static void Collect(GameObject go, List<GameObject> into)
        {
            if (go.m_Destroyed) return;
            into.Add(go);
            foreach (Transform child in go.transform.m_Children.ToArray()) Collect(child.gameObject, into);
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                if (mb.m_EnabledNotified)
                {
                    mb.m_EnabledNotified = false;
                    mb.SendMessageByName("OnDisable");
                }
                mb.StopAllCoroutines();
                CancelInvokes(mb, null);
                if (mb.m_Awoken) mb.SendMessageByName("OnDestroy");
            }
            c.m_Destroyed = true;
            c.gameObject?.m_Components.Remove(c);
        }
    }
}
