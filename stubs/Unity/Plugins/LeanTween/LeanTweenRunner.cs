// Stand-in for the LeanTween plug-in: the hidden object that steps every tween and sequence each frame.
using System.Collections.Generic;
using UnityEngine;

internal class LeanTweenRunner : MonoBehaviour
{
    private static LeanTweenRunner sInstance;

    internal readonly List<LTDescr> tweens = new List<LTDescr>();
    internal readonly List<LTSeq> sequences = new List<LTSeq>();

    internal static LeanTweenRunner instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = new GameObject("~LeanTween");
                Object.DontDestroyOnLoad(go);
                sInstance = go.AddComponent<LeanTweenRunner>();
            }
            return sInstance;
        }
    }

    private void Update()
    {
        float dt = Time.deltaTime;
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (!tweens.Contains(tween)) continue;
            bool targetDestroyed = !ReferenceEquals(tween.target, null) && tween.target == null;
            if (targetDestroyed || tween.Step(dt)) tweens.Remove(tween);
        }
        foreach (LTSeq seq in sequences.ToArray())
        {
            if (seq.Step(dt)) sequences.Remove(seq);
        }
    }
}
