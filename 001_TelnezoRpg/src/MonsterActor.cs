using System.Collections;
using UnityEngine;

/// <summary>
/// A monster's model shown outside battle: plays its animations (e.g. a pose) by name.
/// </summary>
public class MonsterActor : MonoBehaviour
{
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
