// Stand-in for DOTween (DG.Tweening): the callback, getter and setter delegate types tweens take.
namespace DG.Tweening
{
    /// <summary>Callback with no arguments, used by OnComplete.</summary>
    public delegate void TweenCallback();

    /// <summary>Reads the current value of whatever a DOTween.To tween animates.</summary>
    public delegate T DOGetter<out T>();

    /// <summary>Writes a new value to whatever a DOTween.To tween animates.</summary>
    public delegate void DOSetter<in T>(T value);
}
