// Stand-in for the Unity engine (UnityEngine): Coroutine and the yield instructions a coroutine can wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    // A yield instruction that is itself run as a nested routine: it waits a frame at a time while keepWaiting is true.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private double m_WaitUntil = -1;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntil < 0) m_WaitUntil = Time.unscaledTimeAsDouble + waitTime;
                if (Time.unscaledTimeAsDouble + EngineLoop.TimeEpsilon < m_WaitUntil) return true;
                m_WaitUntil = -1;
                return false;
            }
        }

        public override void Reset() { m_WaitUntil = -1; }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    public sealed class Coroutine : YieldInstruction
    {
        private enum Wait { Frame, Seconds, EndOfFrame, Other }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal readonly string m_MethodName;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        private Wait m_Wait;
        private int m_ResumeFrame;
        private double m_ResumeTime;
        private Coroutine m_Other;
        private List<Coroutine> m_Waiters;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            if (m_Done) return;
            m_Done = true;
            m_Stack.Clear();
            m_Owner.m_Coroutines.Remove(this);
            if (m_Waiters == null) return;
            // Routines that yielded this coroutine go on at once, in the same frame.
            foreach (Coroutine w in m_Waiters.ToArray())
                if (!w.m_Done && w.m_Wait == Wait.Other && ReferenceEquals(w.m_Other, this)) w.Advance();
            m_Waiters = null;
        }

        internal bool IsEndOfFrameWait => m_Wait == Wait.EndOfFrame;

        internal bool IsReady(bool endOfFramePhase)
        {
            if (m_Done) return false;
            if ((m_Wait == Wait.EndOfFrame) != endOfFramePhase) return false;
            switch (m_Wait)
            {
                case Wait.Frame:
                case Wait.EndOfFrame:
                    return Time.frameCount >= m_ResumeFrame;
                case Wait.Seconds:
                    return Time.frameCount >= m_ResumeFrame && Time.timeAsDouble + EngineLoop.TimeEpsilon >= m_ResumeTime;
                default:
                    return false;
            }
        }

        // Runs the routine up to its next yield. A nested IEnumerator runs inside it to the end before the outer one goes on.
        internal void Advance()
        {
            while (!m_Done)
            {
                if (!m_Owner || !m_Owner.gameObject.activeInHierarchy)
                {
                    Stop();
                    return;
                }
                if (m_Stack.Count == 0)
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
                object current = top.Current;
                switch (current)
                {
                    case null:
                        m_Wait = Wait.Frame;
                        m_ResumeFrame = Time.frameCount + 1;
                        return;
                    case WaitForSeconds w:
                        m_Wait = Wait.Seconds;
                        m_ResumeFrame = Time.frameCount + 1;
                        m_ResumeTime = Time.timeAsDouble + w.m_Seconds;
                        return;
                    case WaitForEndOfFrame _:
                        m_Wait = Wait.EndOfFrame;
                        m_ResumeFrame = EngineLoop.EndOfFrameTarget();
                        return;
                    case Coroutine other:
                        if (other.m_Done) continue;
                        m_Wait = Wait.Other;
                        m_Other = other;
                        (other.m_Waiters ??= new List<Coroutine>()).Add(this);
                        return;
                    case IEnumerator nested:
                        m_Stack.Push(nested);
                        continue;
                    default:
                        m_Wait = Wait.Frame;
                        m_ResumeFrame = Time.frameCount + 1;
                        return;
                }
            }
        }
    }
}
