using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>
/// A monster's model shown outside battle: plays its animations (e.g. a pose) by name.
/// </summary>
public class MonsterActor : MonoBehaviour
{
    /// <summary>The monster the model shows, whether it is shown in battle, or in a preview.</summary>
    public MsgMonster Monster { get; private set; }
    public bool InBattle { get; private set; }
    public bool PreviewMode { get; private set; }
    /// <summary>The names of the model's animations, as its state machine plays them.</summary>
    private readonly List<string> mAniNames = new List<string>();

    public void InitActor(MsgMonster monster, bool inBattle = false)
    {
        Monster = monster;
        InBattle = inBattle;
    }

    public void SetPreviewMode(bool preview)
    {
        PreviewMode = preview;
    }

    /// <summary>Gives the state machine the names of the animations the model has (the costume's idle when it has one).</summary>
    public void InsertAniNameToPlayMaker()
    {
        mAniNames.Clear();
        foreach (string aniName in new[] { "Idle", "IdleCostume", "Happy", "Attack", "Damage", "Die" })
        {
            if (GetAnimationState(aniName) != null)
            {
                mAniNames.Add(aniName);
            }
        }
    }

    /// <summary>The state of the model's animation of that name, or null when it has none.</summary>
    public AnimationState GetAnimationState(string aniName)
    {
        Animation ani = GetComponent<Animation>();
        return ani != null ? ani[aniName] : null;
    }

    /// <summary>The model's opacity (0 transparent, 1 opaque) on every renderer under it.</summary>
    public void SetAlphaBlend(float alpha)
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            Color c = r.material.GetColor("_Color");
            c.a = alpha;
            r.material.SetColor("_Color", c);
        }
    }

    /// <summary>Plays the animation; its length, or a negative value when the model has no such animation.</summary>
    public float PlayAnimation(string aniName, bool loop)
    {
        Animation ani = GetComponent<Animation>();
        AnimationClip clip = ani != null ? ani.GetClip(aniName) : null;
        if (clip == null)
        {
            return -1f;
        }
        ani.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
        ani.Play(aniName);
        return clip.length;
    }

    /// <summary>Plays the animation once, then the next one (looping when asked).</summary>
    public void PlayAnimation(string aniName, string nextAniName, bool loopNext)
    {
        StopAllCoroutines();
        StartCoroutine(CoPlayAnimation(aniName, nextAniName, loopNext));
    }

    private IEnumerator CoPlayAnimation(string aniName, string nextAniName, bool loopNext)
    {
        float length = PlayAnimation(aniName, false);
        if (length > 0f)
        {
            yield return new WaitForSeconds(length);
        }
        PlayAnimation(nextAniName, loopNext);
    }
}
