// Stand-in for the LeanTween plug-in (LeanTween): only the members the game's scripts call.
using System;
using UnityEngine;

public static class LeanTween
{
    private static int sNextId = 1;

    private static LTDescr Add(GameObject target, float time, Action<float> apply)
    {
        return Add(target, time, 0f, 1f, apply);
    }

    private static LTDescr Add(GameObject target, float time, float from, float to, Action<float> apply)
    {
        // Ids here are a plain running count from 1, never reused; LeanTween packs a pool slot and
        // a use counter into its unique ids.
        LTDescr tween = new LTDescr(sNextId++, target, time, from, to, apply);
        LeanTweenRunner.instance.tweens.Add(tween);
        return tween;
    }

    public static LTDescr value(float from, float to, float time)
    {
        return Add(null, time, from, to, null);
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return Add(gameObject, time, r => callOnUpdate(from + (to - from) * r));
    }

    public static LTDescr value(GameObject gameObject, Action<float, float> callOnUpdateRatio, float from, float to, float time)
    {
        return Add(gameObject, time, r => callOnUpdateRatio(from + (to - from) * r, r));
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        Transform tr = gameObject.transform;
        Vector3 from = Vector3.zero;
        bool started = false;
        return Add(gameObject, time, r =>
        {
            if (!started) { from = tr.localPosition; started = true; }
            tr.localPosition = from + (to - from) * r;
        });
    }

    public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
    {
        Transform tr = gameObject.transform;
        float from = 0f;
        bool started = false;
        return Add(gameObject, time, r =>
        {
            if (!started) { from = tr.localPosition.x; started = true; }
            Vector3 p = tr.localPosition;
            p.x = from + (to - from) * r;
            tr.localPosition = p;
        });
    }

    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        Transform tr = gameObject.transform;
        Vector3 from = Vector3.zero;
        bool started = false;
        return Add(gameObject, time, r =>
        {
            if (!started) { from = tr.eulerAngles; started = true; }
            tr.eulerAngles = from + (to - from) * r;
        });
    }

    public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time)
    {
        Transform tr = gameObject.transform;
        Vector3 from = Vector3.zero;
        bool started = false;
        return Add(gameObject, time, r =>
        {
            if (!started) { from = tr.localEulerAngles; started = true; }
            tr.localEulerAngles = from + (to - from) * r;
        });
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform tr = gameObject.transform;
        Vector3 from = Vector3.zero;
        bool started = false;
        return Add(gameObject, time, r =>
        {
            if (!started) { from = tr.localScale; started = true; }
            tr.localScale = from + (to - from) * r;
        });
    }

    public static LTDescr scaleY(GameObject gameObject, float to, float time)
    {
        Transform tr = gameObject.transform;
        float from = 0f;
        bool started = false;
        return Add(gameObject, time, r =>
        {
            if (!started) { from = tr.localScale.y; started = true; }
            Vector3 s = tr.localScale;
            s.y = from + (to - from) * r;
            tr.localScale = s;
        });
    }

    public static LTSeq sequence(bool initSequence)
    {
        LTSeq seq = new LTSeq();
        LeanTweenRunner.instance.sequences.Add(seq);
        return seq;
    }

    public static void cancel(int uniqueId)
    {
        LeanTweenRunner.instance.tweens.RemoveAll(t => t.id == uniqueId);
    }

    public static void cancel(GameObject gameObject)
    {
        LeanTweenRunner.instance.tweens.RemoveAll(t => !ReferenceEquals(t.target, null) && ReferenceEquals(t.target, gameObject));
    }

    public static void cancelAll()
    {
        LeanTweenRunner.instance.tweens.Clear();
        LeanTweenRunner.instance.sequences.Clear();
    }
}
