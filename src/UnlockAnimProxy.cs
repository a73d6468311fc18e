/*
 * Plays an unlock animation on this object's own transform with DOTween. After delayTime the
 * object shrinks to zero while rising by fallHight. It is then snapped back to unit scale at its
 * start position, and FallGroundEffect plays a short squash-and-stretch bounce. Both sequences are
 * built with auto-kill off, restarted, paused and played forward, and each kills itself in its
 * OnComplete.
 */
using UnityEngine;
using DG.Tweening;

public class UnlockAnimProxy : MonoBehaviour
{
    public float delayTime = 0.0f;

    public float fallHight = 1.56f;

    public float ditheringAmplitude = 0.4f;

    private float fallTime;


    private void Start()
    {
    }

    public void UnlockStartAnim()
    {
        Sequence mySequence = DOTween.Sequence();

        var startPos = transform.position;

        // Join starts the 0.25 s rise together with the 0.3 s shrink, so the whole sequence lasts
        // delayTime + 0.3 s.
        mySequence.AppendInterval(delayTime)
            .Append(transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.OutBounce))
            .Join(transform.DOMove(new Vector3(transform.position.x, transform.position.y + fallHight, transform.position.z), 0.25f))
            .OnComplete(() =>
            {
                // Scale is reset to (1,1,1) rather than to the scale before the animation, and the
                // position goes back to where it was when the call was made.
                transform.localScale = new Vector3(1, 1, 1);
                transform.position = startPos;
                FallGroundEffect();
                mySequence.Kill();
            })
            .SetAutoKill(false);
        mySequence.Restart();
        mySequence.Pause();
        mySequence.PlayForward();
    }

    private void FallGroundEffect()
    {
        Sequence mySequence = DOTween.Sequence();

        var startPos = transform.position;
        var startScale = transform.localScale;

        // Two of the steps use Join, so six steps of fallTime run one after another and the bounce
        // lasts 0.3 s.
        fallTime = 0.05f;

        // Drops by half the amplitude, squashes y by the full amplitude, settles, then rises by
        // half and stretches y by 0.7 of it before settling again. With the default 0.4 and a y
        // scale of 1, that is a 0.2 drop, a squash to 0.6 and a stretch to 1.28.
        mySequence.Append(transform.DOMove(new Vector3(startPos.x, startPos.y - (ditheringAmplitude / 2), startPos.z), fallTime).SetEase(Ease.OutCubic))
            .Append(transform.DOScale(new Vector3(startScale.x, startScale.y - ditheringAmplitude, startScale.z), fallTime).SetEase(Ease.OutCubic))
            .Append(transform.DOMove(new Vector3(startPos.x, startPos.y, startPos.z), fallTime).SetEase(Ease.OutCubic))
            .Join(transform.DOScale(new Vector3(startScale.x, startScale.y, startScale.z), fallTime).SetEase(Ease.OutCubic))
            .Append(transform.DOMove(new Vector3(startPos.x, startPos.y + (ditheringAmplitude / 2), startPos.z), fallTime).SetEase(Ease.OutCubic))
            .Append(transform.DOScale(new Vector3(startScale.x, startScale.y + (ditheringAmplitude * 0.7f), startScale.z), fallTime).SetEase(Ease.OutCubic))
            .Append(transform.DOMove(new Vector3(startPos.x, startPos.y, startPos.z), fallTime).SetEase(Ease.OutCubic))
            .Join(transform.DOScale(new Vector3(startScale.x, startScale.y, startScale.z), fallTime).SetEase(Ease.OutCubic))
            .OnComplete(() =>
            {
                transform.position = startPos;
                mySequence.Kill();
            })
            .SetAutoKill(false);
        mySequence.Restart();
        mySequence.Pause();
        mySequence.PlayForward();
    }

}
