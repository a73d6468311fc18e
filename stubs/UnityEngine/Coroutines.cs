// Stand-in for the Unity engine (UnityEngine): Coroutine and WaitForSeconds, what a coroutine can wait on besides a frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class Coroutine
    {
        private readonly MonoBehaviour m_Owner;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        private int m_ResumeFrame;
        private double m_ResumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            if (m_Done) return;
            m_Done = true;
            m_Stack.Clear();
            m_Owner.m_Coroutines.Remove(this);
        }

        // Due from the next frame on; after a WaitForSeconds, once its time has passed too.
        internal bool IsReady => !m_Done && Time.frameCount >= m_ResumeFrame && Time.timeAsDouble + EngineLoop.TimeEpsilon >= m_ResumeTime;

        // Runs the routine up to its next yield. A nested IEnumerator runs inside it to the end before the outer one goes on.
        internal void Advance()
        {
            while (!m_Done)
            {
                if (!m_Owner || !m_Owner.gameObject.activeInHierarchy || m_Stack.Count == 0)
                {
                    Stop();
                    return;
                }
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_Done) return;
                if (!moved)
                {
                    m_Stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_ResumeFrame = Time.frameCount + 1;
                m_ResumeTime = top.Current is WaitForSeconds w ? Time.timeAsDouble + w.m_Seconds : 0;
                return;
            }
        }
    }
}
