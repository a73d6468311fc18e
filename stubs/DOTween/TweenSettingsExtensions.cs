// Stand-in for DOTween (DG.Tweening): settings and sequence-building extension methods (SetEase, OnComplete, Append, ...).
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>Sets the easing curve by name.</summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.easeType = ease;
            return t;
        }

        /// <summary>With false, the tween is kept after completing so it can be replayed.</summary>
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        /// <summary>Sets the callback run each time the tween reaches its end.</summary>
        public static T OnComplete<T>(this T t, Action action) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.onComplete = action;
            return t;
        }

        /// <summary>Adds the tween at the end of the sequence.</summary>
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (!CanNest(s, t)) return s;
            s.Add(t, s.duration);
            return s;
        }

        /// <summary>Adds the tween at the start time of the tween or interval added just before.</summary>
        public static Sequence Join(this Sequence s, Tween t)
        {
            if (!CanNest(s, t)) return s;
            s.Add(t, s.lastAddedStart);
            return s;
        }

        /// <summary>Adds an empty stretch of time at the end of the sequence.</summary>
        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            if (s == null || !s.active || s.started) return s;
            s.AddInterval(interval);
            return s;
        }

        private static bool CanNest(Sequence s, Tween t)
        {
            if (s == null || !s.active || s.started) return false;
            if (t == null || !t.active || t.parent != null || t.started || ReferenceEquals(s, t)) return false;
            return true;
        }
    }
}
