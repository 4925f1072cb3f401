// Stand-in for the LeanTween plug-in (LTDescr): only the members the game's scripts call.
// A tween moves a value from its start to its end over its time (with the ease taken as linear)
// and runs its callbacks; LeanTween's runner steps it every frame.
using System;
using UnityEngine;

public class LTDescr
{
    private Action<float> mApply;
    private Action mOnStart;
    private Action mOnComplete;
    private Action<object> mOnCompleteParam;
    private Action<float> mOnUpdate;
    private bool mPingPong;
    private bool mCompleteOnRepeat;
    private bool mStarted;
    private float mElapsed;
    private float mDirection = 1f;

    private float mFrom;
    private float mTo;

    internal LTDescr(int id, GameObject target, float time, float from, float to, Action<float> apply)
    {
        this.id = id;
        mFrom = from;
        mTo = to;
        this.target = target;
        this.time = time;
        mApply = apply;
    }

    public int id { get; private set; }
    /// <summary>
    /// Equals id in this stub, so either number cancels the same tween; in LeanTween, uniqueId also
    /// packs in a reuse counter and so differs from id.
    /// </summary>
    public int uniqueId { get { return id; } }
    internal GameObject target { get; private set; }
    internal float time { get; private set; }
    internal float delay { get; private set; }

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setEase(LeanTweenType easeType) { return this; }
    public LTDescr setEaseLinear() { return this; }
    public LTDescr setEaseInOutQuad() { return this; }
    public LTDescr setEaseOutQuad() { return this; }
    public LTDescr setEaseOutSine() { return this; }
    public LTDescr setEaseOutBack() { return this; }
    public LTDescr setEaseOutBounce() { return this; }
    public LTDescr setLoopOnce() { mPingPong = false; return this; }
    public LTDescr setLoopPingPong() { mPingPong = true; return this; }
    public LTDescr setOnCompleteOnRepeat(bool isOn) { mCompleteOnRepeat = isOn; return this; }
    public LTDescr setPassed(float passed) { mElapsed = passed; return this; }
    public LTDescr setOnStart(Action onStart) { mOnStart = onStart; return this; }
    public LTDescr setOnUpdate(Action<float> onUpdate) { mOnUpdate = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { mOnComplete = onComplete; return this; }
    public LTDescr setOnComplete(Action<object> onComplete) { mOnCompleteParam = onComplete; return this; }

    // Steps the tween by dt; answers true when it is over.
    internal bool Step(float dt)
    {
        if (delay > 0f)
        {
            delay -= dt;
            if (delay > 0f) return false;
            dt = -delay;
            delay = 0f;
        }
        if (!mStarted)
        {
            mStarted = true;
            if (mOnStart != null) mOnStart();
        }
        mElapsed += dt;
        float ratio = time > 0f ? Mathf.Clamp01(mElapsed / time) : 1f;
        bool atEnd = ratio >= 1f;
        float shown = mDirection > 0f ? ratio : 1f - ratio;
        if (mApply != null) mApply(shown);
        if (mOnUpdate != null) mOnUpdate(mFrom + (mTo - mFrom) * shown);
        if (!atEnd) return false;
        if (mPingPong)
        {
            mElapsed = 0f;
            mDirection = -mDirection;
            if (mCompleteOnRepeat) Complete();
            return false;
        }
        Complete();
        return true;
    }

    private void Complete()
    {
        if (mOnComplete != null) mOnComplete();
        if (mOnCompleteParam != null) mOnCompleteParam(null);
    }
}
