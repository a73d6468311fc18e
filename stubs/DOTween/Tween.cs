// Stand-in for DOTween (DG.Tweening): Tween, Tweener and Sequence, with their timing state and playback.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Anything that plays over time: a single-value Tweener or a Sequence of tweens. A top-level
    /// tween advances once per engine frame by Time.deltaTime while it is playing; a tween nested
    /// in a Sequence is moved only by that sequence.
    /// </summary>
    public abstract class Tween
    {
        internal bool active = true;        // false once killed
        internal bool isPlaying;
        internal bool isComplete;
        internal bool autoKill = true;
        internal bool started;
        internal Sequence parent;           // set when nested in a sequence
        internal float duration;
        internal float position;            // elapsed time, 0..duration
        internal Ease easeType;
        internal Action onComplete;
        internal object target;

        /// <summary>Times this close count as equal, so the sum of 1/60 s frames reaches whole durations.</summary>
        internal const float TimeEpsilon = 1e-5f;

        internal Tween(Ease defaultEase)
        {
            easeType = defaultEase;
        }

        /// <summary>Reads start values; called once, the first time the tween is reached.</summary>
        internal abstract void Startup();

        /// <summary>Brings the content to the given (already stored) position.</summary>
        internal abstract void ApplyPosition(float oldPosition, float newPosition);

        /// <summary>Puts the content back to its start values (if it ever started).</summary>
        internal abstract void RewindContent();

        /// <summary>True when a Unity object this tween animates has been destroyed.</summary>
        internal abstract bool IsTargetDestroyed();

        internal float EasedProgress(float atPosition)
        {
            if (duration <= 0f) return 1f;
            float t = atPosition / duration;
            if (t < 0f) t = 0f;
            if (t > 1f) t = 1f;
            return EaseMath.Evaluate(easeType, t);
        }

        /// <summary>Advances a playing top-level tween by dt seconds.</summary>
        internal void Advance(float dt)
        {
            float np = position + dt;
            if (np >= duration - TimeEpsilon) np = duration;
            Goto(np);
        }

        /// <summary>Moves to the position, starting up first if needed, and completes at the end.</summary>
        internal void Goto(float newPosition)
        {
            if (!active) return;
            if (!started)
            {
                started = true;
                Startup();
            }
            float old = position;
            position = newPosition;
            ApplyPosition(old, newPosition);
            if (!active) return;
            if (position >= duration && !isComplete)
            {
                isComplete = true;
                isPlaying = false;
                onComplete?.Invoke();
                if (active && isComplete && autoKill && parent == null)
                {
                    KillNow();
                }
            }
        }

        internal void Rewind()
        {
            RewindContent();
            position = 0f;
            isComplete = false;
        }

        internal virtual void KillNow()
        {
            active = false;
            isPlaying = false;
            LiveTweens.Unregister(this);
        }
    }

    /// <summary>A tween that animates one value from its start (read when it starts) to an end value.</summary>
    public abstract class Tweener : Tween
    {
        internal Tweener() : base(Ease.OutQuad)
        {
        }

        internal override bool IsTargetDestroyed()
        {
            return target is UnityEngine.Object o && o == null;
        }

        internal abstract void ApplyEased(float easedProgress);

        internal override void ApplyPosition(float oldPosition, float newPosition)
        {
            if (IsTargetDestroyed()) return;
            ApplyEased(EasedProgress(newPosition));
        }

        internal override void RewindContent()
        {
            if (!started || IsTargetDestroyed()) return;
            ApplyEased(0f);
        }
    }

    /// <summary>Tweener over a value of type T, read and written through a getter and a setter.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly Func<T> getter;
        private readonly Action<T> setter;
        private readonly T endValue;
        private readonly Func<T, T, float, T> interpolate;
        private T startValue;

        internal ValueTweener(object target, Func<T> getter, Action<T> setter, T endValue, float duration,
            Func<T, T, float, T> interpolate)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration < 0f ? 0f : duration;
            this.interpolate = interpolate;
        }

        internal override void Startup()
        {
            startValue = getter();
        }

        internal override void ApplyEased(float easedProgress)
        {
            // The exact start and end values are written at the two ends of the tween.
            if (easedProgress == 0f) setter(startValue);
            else if (easedProgress == 1f) setter(endValue);
            else setter(interpolate(startValue, endValue, easedProgress));
        }
    }

    /// <summary>
    /// A timeline of tweens: appended ones play one after another, joined ones together with the
    /// one added before them. Each nested tween reads its start value when the sequence reaches it.
    /// </summary>
    public sealed class Sequence : Tween
    {
        internal readonly List<Tween> children = new List<Tween>();
        internal readonly List<float> childStarts = new List<float>();
        internal float lastAddedStart;

        internal Sequence() : base(Ease.Linear)
        {
        }

        internal void Add(Tween t, float start)
        {
            LiveTweens.Unregister(t);
            t.parent = this;
            t.isPlaying = false;
            children.Add(t);
            childStarts.Add(start);
            lastAddedStart = start;
            if (start + t.duration > duration) duration = start + t.duration;
        }

        internal void AddInterval(float interval)
        {
            lastAddedStart = duration;
            if (interval > 0f) duration += interval;
        }

        internal override void Startup()
        {
        }

        private float Timeline(float atPosition)
        {
            if (duration <= 0f) return 0f;
            if (atPosition >= duration) return duration;
            if (easeType == Ease.Linear) return atPosition;
            return EasedProgress(atPosition) * duration;
        }

        internal override void ApplyPosition(float oldPosition, float newPosition)
        {
            float to = Timeline(newPosition);
            for (int i = 0; i < children.Count; i++)
            {
                if (!active) return;
                Tween child = children[i];
                float start = childStarts[i];
                if (start > to + TimeEpsilon) continue;
                if (child.isComplete) continue;
                float local = to - start;
                if (local < 0f) local = 0f;
                if (local >= child.duration - TimeEpsilon) local = child.duration;
                child.Goto(local);
            }
        }

        internal override void RewindContent()
        {
            for (int i = children.Count - 1; i >= 0; i--)
            {
                children[i].Rewind();
            }
        }

        internal override bool IsTargetDestroyed()
        {
            foreach (Tween child in children)
            {
                if (child.IsTargetDestroyed()) return true;
            }
            return false;
        }

        internal override void KillNow()
        {
            base.KillNow();
            foreach (Tween child in children)
            {
                child.active = false;
            }
        }
    }

    /// <summary>Keeps the live top-level tweens and advances them once per engine frame.</summary>
    internal static class LiveTweens
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static TweenTicker runner;

        internal static void Register(Tween t)
        {
            EnsureRunner();
            tweens.Add(t);
        }

        internal static void Unregister(Tween t)
        {
            tweens.Remove(t);
        }

        private static void EnsureRunner()
        {
            if (runner == null)
            {
                runner = new GameObject("TweenTicker").AddComponent<TweenTicker>();
            }
        }

        internal static void Tick(float dt)
        {
            // Tweens created while ticking (e.g. from OnComplete) start on the next frame.
            Tween[] snapshot = tweens.ToArray();
            foreach (Tween t in snapshot)
            {
                if (!t.active || t.parent != null) continue;
                if (t.IsTargetDestroyed())
                {
                    t.KillNow();
                    continue;
                }
                if (t.isPlaying) t.Advance(dt);
            }
        }

        internal static int KillByTarget(object target, bool complete)
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || !ReferenceEquals(t.target, target)) continue;
                if (complete && !t.isComplete) t.Goto(t.duration);
                if (t.active) t.KillNow();
                count++;
            }
            return count;
        }
    }

    /// <summary>Hidden behaviour whose Update ticks every live tween by Time.deltaTime.</summary>
    internal sealed class TweenTicker : MonoBehaviour
    {
        private void Update()
        {
            LiveTweens.Tick(Time.deltaTime);
        }
    }
}
