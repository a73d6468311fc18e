// Stand-in for DOTween (DG.Tweening): the Transform shortcut tweens (DOMove, DOScale, DORotate, DORotateQuaternion, DOKill).
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>Tweens the world position.</summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return TweenFactory.Play(new ValueTweener<Vector3>(target, () => target.position,
                v => target.position = v, endValue, duration, Vector3.Lerp));
        }

        /// <summary>Tweens the local scale.</summary>
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return TweenFactory.Play(new ValueTweener<Vector3>(target, () => target.localScale,
                v => target.localScale = v, endValue, duration, Vector3.Lerp));
        }

        /// <summary>
        /// Tweens the world rotation to the given Euler angles. In RotateMode.Fast each axis turns
        /// the shortest way from the angles read when the tween starts.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return TweenFactory.Play(new ValueTweener<Vector3>(target, () => target.rotation.eulerAngles,
                v => target.rotation = Quaternion.Euler(v.x, v.y, v.z), endValue, duration,
                (a, b, t) =>
                {
                    Vector3 change = new Vector3(ShortestAngle(b.x - a.x), ShortestAngle(b.y - a.y), ShortestAngle(b.z - a.z));
                    return new Vector3(a.x + change.x * t, a.y + change.y * t, a.z + change.z * t);
                }));
        }

        /// <summary>Tweens the world rotation to the given quaternion.</summary>
        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return TweenFactory.Play(new ValueTweener<Quaternion>(target, () => target.rotation,
                q => target.rotation = q, endValue, duration, Quaternion.Lerp));
        }

        /// <summary>Kills every live tween whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            if ((object)target == null) return 0;
            return LiveTweens.KillByTarget(target, complete);
        }

        private static float ShortestAngle(float delta)
        {
            delta %= 360f;
            if (delta > 180f) delta -= 360f;
            else if (delta < -180f) delta += 360f;
            return delta;
        }
    }
}
