/*
 * Replays the UITweener on this object a set number of times, then places the object at a random
 * offset from where it started. Awake disables the tween and starts Run at once or after
 * mStartDelay. Run forces the tween to Once so that each pass fires the finish callback, and that
 * callback replays the Loop and PingPong passes itself.
 */
using UnityEngine;

public class RandomPostionTween : MonoBehaviour
{
    public Vector3 mMin = Vector3.zero;
    public Vector3 mMax = Vector3.zero;
    /// <summary>
    /// start delay
    /// </summary>
    public float mStartDelay = 0f;
    /// <summary>
    /// repeat count. if tweenStyle is Once, no mean.
    /// </summary>
    public int mFinishCount = 1;

    UITweener mTween;
    Transform mTransform;
    Vector3 mOriginPosition = Vector3.zero;
    UITweener.Style mTweenStyle;
    int mCurrentCount = 0;

    void Awake()
    {
        mTransform = transform;
        mTween = GetComponent<UITweener>();
        mTween.enabled = false;

        if (mStartDelay > 0f)
        {
            Invoke("Run", mStartDelay);
        }
        else
        {
            Run();
        }
    }

    void Run()
    {
        mTween.enabled = true;
        // change style to once and set callback delegate
        mTweenStyle = mTween.style;
        mTween.style = UITweener.Style.Once;

        // Offsets are taken from this position, recorded when Run starts, not from the position at
        // each finish.
        mOriginPosition = mTransform.localPosition;

        mTween.SetOnFinished(delegate ()
        {
            ++mCurrentCount;

            if (mTweenStyle != UITweener.Style.Once && mCurrentCount < mFinishCount)
            {
                if (mTweenStyle == UITweener.Style.Loop)
                {
                    mTween.ResetToBeginning();
                    mTween.PlayForward();
                }
                else if (mTweenStyle == UITweener.Style.PingPong)
                {
                    // Example, PingPong with mFinishCount 3: finish 1 plays in reverse, finish 2
                    // plays forward, and finish 3 moves to a new random spot and plays forward.
                    if (mCurrentCount % 2 == 1) mTween.PlayReverse();
                    else mTween.PlayForward();
                }
            }
            else
            {
                mCurrentCount = 0;
                // x and y land between origin plus mMin and origin plus mMax; z is set to 0
                // whatever the origin's z.
                mTransform.localPosition = new Vector3(mOriginPosition.x + Random.Range(mMin.x, mMax.x), mOriginPosition.y + Random.Range(mMin.y, mMax.y), 0);

                if (mTweenStyle != UITweener.Style.Once)
                {
                    if (mTweenStyle == UITweener.Style.Loop)
                    {
                        mTween.ResetToBeginning();
                        mTween.PlayForward();
                    }
                    else if (mTweenStyle == UITweener.Style.PingPong)
                    {
                        mTween.PlayForward();
                    }
                }
            }
        });
    }
}
