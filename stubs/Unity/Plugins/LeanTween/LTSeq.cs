// Stand-in for the LeanTween plug-in (LTSeq): only the members the game's scripts call.
// A sequence runs its steps in order: an action runs at its turn, a number waits that many seconds.
using System;
using System.Collections.Generic;

public class LTSeq
{
    private readonly Queue<object> mSteps = new Queue<object>();
    private float mWait;

    public LTSeq append(Action callback) { mSteps.Enqueue(callback); return this; }
    public LTSeq append(float delay) { mSteps.Enqueue(delay); return this; }

    // Steps the sequence by dt; answers true when every step has run.
    internal bool Step(float dt)
    {
        mWait -= dt;
        while (mWait <= 0f && mSteps.Count > 0)
        {
            object step = mSteps.Dequeue();
            if (step is float) mWait += (float)step;
            else ((Action)step)();
        }
        return mWait <= 0f && mSteps.Count == 0;
    }
}
