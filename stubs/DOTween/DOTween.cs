// Stand-in for DOTween (DG.Tweening): the DOTween entry point (generic To tweens and Sequence creation).
using System;

namespace DG.Tweening
{
    /// <summary>Creates tweens. Every tween created here starts playing on the next engine frame.</summary>
    public static class DOTween
    {
        /// <summary>Tweens a float from the value the getter returns when the tween starts to endValue.</summary>
        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return TweenFactory.Play(new ValueTweener<float>(null, getter, setter, endValue, duration,
                (a, b, t) => a + (b - a) * t));
        }

        /// <summary>Creates an empty sequence, which plays once tweens are added to it.</summary>
        public static Sequence Sequence()
        {
            return TweenFactory.Play(new Sequence());
        }
    }

    internal static class TweenFactory
    {
        internal static T Play<T>(T t) where T : Tween
        {
            t.isPlaying = true;
            LiveTweens.Register(t);
            return t;
        }
    }
}
