using System.Collections;
using UnityEngine;

/// <summary>
/// A tutorial sequence run on a game object: Run plays CoRun and then tells the caller it ended and
/// whether it was completed; the component removes itself afterwards.
/// </summary>
public class TutorialBase : MonoBehaviour
{
    public delegate void deleOnEnd(TutorialBase tutorial, bool completed);

    public void Run(deleOnEnd onEnd)
    {
        StartCoroutine(CoRunAndEnd(onEnd));
    }

    protected virtual IEnumerator CoRun()
    {
        yield break;
    }

    private IEnumerator CoRunAndEnd(deleOnEnd onEnd)
    {
        yield return StartCoroutine(CoRun());
        if (onEnd != null)
        {
            onEnd(this, true);
        }
        Destroy(this);
    }
}
