// Stand-in for NGUI (UITweener): only the members the game's scripts call.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, BounceIn }
    public enum Style { Once, Loop, PingPong }

    /// <summary>
    /// The method is never applied in this stub: OnUpdate always gets the linear factor, unlike
    /// NGUI, which eases it by the chosen method and the tween's animation curve.
    /// </summary>
    public Method method = Method.Linear;
    public Style style = Style.Once;
    public float duration = 1f;
    public float delay;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float mFactor;
    private float mDirection = 1f;
    private float mDelayLeft;

    public AnimationOrTween.Direction direction
    {
        get { return mDirection < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; }
    }

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    protected virtual void Start() { mDelayLeft = delay; }

    protected virtual void Update()
    {
        if (mDelayLeft > 0f) { mDelayLeft -= Time.deltaTime; return; }
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        mFactor += step * mDirection;
        bool finished = false;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.FloorToInt(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - 1f); mDirection = -1f; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = 1f; }
        }
        else if (mFactor >= 1f || mFactor <= 0f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            finished = true;
        }
        OnUpdate(mFactor, finished);
        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    public void Play(bool forward = true)
    {
        mDirection = forward ? 1f : -1f;
        mDelayLeft = delay;
        enabled = true;
    }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void ResetToBeginning()
    {
        mFactor = mDirection < 0f ? 1f : 0f;
        mDelayLeft = delay;
        OnUpdate(mFactor, false);
    }

    protected void Sample(float factor, bool isFinished)
    {
        mFactor = Mathf.Clamp01(factor);
        OnUpdate(mFactor, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    protected static T Begin<T>(GameObject go, float duration, float delay) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.style = Style.Once;
        comp.duration = duration;
        comp.delay = delay;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.mDelayLeft = delay;
        comp.enabled = true;
        return comp;
    }
}
