// Stand-in for DOTween (DG.Tweening): playback control extension methods (Kill, Restart, Pause, PlayForward, Rewind).
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        /// <summary>Stops and removes the tween; with complete, it first jumps to its end (running OnComplete).</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active || t.parent != null) return;
            if (complete && !t.isComplete)
            {
                t.Goto(t.duration);
            }
            if (t.active) t.KillNow();
        }

        /// <summary>Goes back to the start values and plays again from the beginning.</summary>
        public static void Restart(this Tween t)
        {
            if (t == null || !t.active || t.parent != null) return;
            t.Rewind();
            t.isPlaying = true;
        }

        /// <summary>Stops advancing the tween where it is.</summary>
        public static T Pause<T>(this T t) where T : Tween
        {
            if (t == null || !t.active || t.parent != null) return t;
            t.isPlaying = false;
            return t;
        }

        /// <summary>Resumes playing forward, unless the tween is already at its end.</summary>
        public static void PlayForward(this Tween t)
        {
            if (t == null || !t.active || t.parent != null) return;
            if (!t.isComplete) t.isPlaying = true;
        }

        /// <summary>Goes back to the start values and pauses there.</summary>
        public static void Rewind(this Tween t)
        {
            if (t == null || !t.active || t.parent != null) return;
            t.Rewind();
            t.isPlaying = false;
        }
    }
}
