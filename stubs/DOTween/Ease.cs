// Stand-in for DOTween (DG.Tweening): the Ease enum and the standard easing formulas behind it.
using System;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>Easing curves. Tweeners default to OutQuad, sequences to Linear.</summary>
    public enum Ease
    {
        Linear = 1,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic,
        InQuart,
        OutQuart,
        InOutQuart,
        InQuint,
        OutQuint,
        InOutQuint,
        InExpo,
        OutExpo,
        InOutExpo,
        InCirc,
        OutCirc,
        InOutCirc,
        InElastic,
        OutElastic,
        InOutElastic,
        InBack,
        OutBack,
        InOutBack,
        InBounce,
        OutBounce,
        InOutBounce,
    }

    /// <summary>Maps a normalized time 0..1 to an eased progress (0 at 0, 1 at 1; Back and
    /// Elastic overshoot in between).</summary>
    internal static class EaseMath
    {
        private const float BackOvershoot = 1.70158f;
        private const float ElasticPeriod = 0.3f;
        private const float HalfPi = (float)(Math.PI / 2.0);
        private const float TwoPi = (float)(Math.PI * 2.0);

        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * HalfPi);
                case Ease.OutSine: return (float)Math.Sin(t * HalfPi);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: { float u = t - 1f; return u * u * u + 1f; }
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuart: { float u = t - 1f; return 1f - u * u * u * u; }
                case Ease.InOutQuart: { if (t < 0.5f) return 8f * t * t * t * t; float u = 1f - t; return 1f - 8f * u * u * u * u; }
                case Ease.InQuint: return t * t * t * t * t;
                case Ease.OutQuint: { float u = t - 1f; return u * u * u * u * u + 1f; }
                case Ease.InOutQuint: { if (t < 0.5f) return 16f * t * t * t * t * t; float u = 1f - t; return 1f - 16f * u * u * u * u * u; }
                case Ease.InExpo: return (float)Math.Pow(2.0, 10.0 * (t - 1.0));
                case Ease.OutExpo: return 1f - (float)Math.Pow(2.0, -10.0 * t);
                case Ease.InOutExpo:
                    return t < 0.5f
                        ? 0.5f * (float)Math.Pow(2.0, 20.0 * t - 10.0)
                        : 1f - 0.5f * (float)Math.Pow(2.0, -20.0 * t + 10.0);
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1.0 - t * t);
                case Ease.OutCirc: { float u = t - 1f; return (float)Math.Sqrt(1.0 - u * u); }
                case Ease.InOutCirc:
                    return t < 0.5f
                        ? 0.5f * (1f - (float)Math.Sqrt(1.0 - 4.0 * t * t))
                        : 0.5f * ((float)Math.Sqrt(1.0 - (2.0 * t - 2.0) * (2.0 * t - 2.0)) + 1f);
                case Ease.InElastic:
                {
                    float s = ElasticPeriod / 4f;
                    float u = t - 1f;
                    return -(float)(Math.Pow(2.0, 10.0 * u) * Math.Sin((u - s) * TwoPi / ElasticPeriod));
                }
                case Ease.OutElastic:
                {
                    float s = ElasticPeriod / 4f;
                    return (float)(Math.Pow(2.0, -10.0 * t) * Math.Sin((t - s) * TwoPi / ElasticPeriod)) + 1f;
                }
                case Ease.InOutElastic:
                {
                    const float p = ElasticPeriod * 1.5f;
                    float s = p / 4f;
                    float u = 2f * t - 1f;
                    if (u < 0f)
                        return -0.5f * (float)(Math.Pow(2.0, 10.0 * u) * Math.Sin((u - s) * TwoPi / p));
                    return 0.5f * (float)(Math.Pow(2.0, -10.0 * u) * Math.Sin((u - s) * TwoPi / p)) + 1f;
                }
                case Ease.InBack: return t * t * ((BackOvershoot + 1f) * t - BackOvershoot);
                case Ease.OutBack: { float u = t - 1f; return u * u * ((BackOvershoot + 1f) * u + BackOvershoot) + 1f; }
                case Ease.InOutBack:
                {
                    const float s = BackOvershoot * 1.525f;
                    if (t < 0.5f) { float u = 2f * t; return 0.5f * (u * u * ((s + 1f) * u - s)); }
                    float v = 2f * t - 2f;
                    return 0.5f * (v * v * ((s + 1f) * v + s) + 2f);
                }
                case Ease.InBounce: return 1f - BounceOut(1f - t);
                case Ease.OutBounce: return BounceOut(t);
                case Ease.InOutBounce:
                    return t < 0.5f ? 0.5f * (1f - BounceOut(1f - 2f * t)) : 0.5f * BounceOut(2f * t - 1f) + 0.5f;
                default: return t;
            }
        }

        private static float BounceOut(float t)
        {
            const float n = 7.5625f;
            const float d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
