// Stand-in for the Unity engine (UnityEngine): EngineLoop, the host's frame step (the one member that is not Unity's),
// and the scene bookkeeping behind it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal const double TimeEpsilon = 1e-5;

        private static readonly List<GameObject> s_SceneObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<Object> s_PendingDestroys = new List<Object>();
        private static readonly object s_StepLock = new object();
        private static bool s_InFrame;

        /// <summary>
        /// Runs frames of the game. Each frame: Time advances by 1/60 s; Start runs for behaviours not started
        /// yet; Update; due coroutines; then the objects given to Destroy go. Everything added during a frame
        /// begins on the next one.
        /// </summary>
        public static void Step(int frames = 1)
        {
            // The engine is single-threaded: another thread waits for the running step to end.
            lock (s_StepLock)
            {
                if (s_InFrame) throw new InvalidOperationException("EngineLoop.Step can't be called from inside a frame.");
                for (int i = 0; i < frames; i++) RunFrame();
                // PlayerPrefs are written after every Step in this stub; Unity writes them on quit
                // or when PlayerPrefs.Save is called.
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
                    if (c.IsReady) c.Advance();

                RunDestroys();
                s_Coroutines.RemoveAll(c => c.m_Done);
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
                s_SceneObjects.RemoveAll(g => g.m_Destroyed);
            }
            finally
            {
                s_InFrame = false;
            }
        }

        // OnApplicationQuit goes to every awoken script of the scene.
        internal static void SendApplicationQuit()
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Awoken && !b.m_Destroyed) b.SendMessageByName("OnApplicationQuit");
        }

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
                else if (c is Animator animator && !root.activeInHierarchy) animator.ResetParameters();
            foreach (Transform child in root.transform.m_Children.ToArray()) RefreshHierarchy(child.gameObject);
        }

        // The first live component of the type on an active scene object, in creation order.
        internal static Component FindObject(Type type)
        {
            foreach (GameObject go in SceneObjectsSnapshot())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        // ---------------------------------------------------------------- Destroy

        internal static void QueueDestroy(Object obj) => s_PendingDestroys.Add(obj);

        // What OnDestroy destroys goes in the same frame.
        private static void RunDestroys()
        {
            while (s_PendingDestroys.Count > 0)
            {
                Object[] due = s_PendingDestroys.ToArray();
                s_PendingDestroys.Clear();
                foreach (Object o in due) DestroyNow(o);
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (!obj) return;
            switch (obj)
            {
                case GameObject go:
                    DestroyGameObject(go);
                    break;
                case Transform t:
                    Debug.LogError("Destroy: the Transform of " + t.name + " goes only with its GameObject.");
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
                if (mb.m_Awoken) mb.SendMessageByName("OnDestroy");
            }
            c.m_Destroyed = true;
            c.gameObject?.m_Components.Remove(c);
        }
    }
}
