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
}
