// Stand-in for DOTween (DG.Tweening): the Ease enum and the easing formulas behind it.
namespace DG.Tweening
{
    /// <summary>Easing curves. Tweeners default to OutQuad, sequences to Linear.</summary>
    public enum Ease
    {
        Linear,
        OutQuad,
        OutCubic,
        OutBounce,
    }

    /// <summary>Maps a normalized time 0..1 to an eased progress (0 at 0, 1 at 1).</summary>
    internal static class EaseMath
    {
        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.OutQuad: return t * (2f - t);
                case Ease.OutCubic: { float u = 1f - t; return 1f - u * u * u; }
                case Ease.OutBounce: return Bounce(t);
                default: return t;
            }
        }

        // Falls to 1 and bounces three times, each bounce a quarter as high as the one before.
        private static float Bounce(float t)
        {
            // The four arcs end at 4/11, 8/11, 10/11 and 1 of the time; each is a parabola y = 1 - k (t - middle)^2.
            const float k = 121f / 16f;
            if (t < 4f / 11f) return k * t * t;
            if (t < 8f / 11f) { t -= 6f / 11f; return k * t * t + 0.75f; }
            if (t < 10f / 11f) { t -= 9f / 11f; return k * t * t + 0.9375f; }
            t -= 21f / 22f;
            return k * t * t + 0.984375f;
        }
    }
}
