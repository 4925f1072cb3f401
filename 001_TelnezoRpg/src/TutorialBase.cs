using System.Collections;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A tutorial sequence run on a game object: Run plays CoRun and then tells the caller it ended and
/// whether it was completed; the component removes itself afterwards.
/// </summary>
public class TutorialBase : MonoBehaviour
{
    public delegate void deleOnEnd(TutorialBase tutorial, bool completed);

    /// <summary>The tutorial step this tutorial plays, and the one it leads to.</summary>
    public virtual TutorialStep CurrTutorialStep { get { return TutorialManager.instance.CurrTutorialStep; } }
    public virtual TutorialStep NextTutorialStep { get { return CurrTutorialStep; } }

    public void Run(deleOnEnd onEnd)
    {
        StartCoroutine(CoRunAndEnd(onEnd));
    }

    protected virtual IEnumerator CoRun()
    {
        yield break;
    }

    /// <summary>Plays the NPC talk sequence of that key and waits until the player has read it through.</summary>
    protected IEnumerator ShowAndWaitNPCTalk(string sequenceKey)
    {
        bool ended = false;
        NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString(sequenceKey), delegate () { ended = true; });
        while (!ended)
        {
            yield return null;
        }
    }

    /// <summary>
    /// The tutorial's own steps are done: a talk left open closes. keepTalk true leaves it for the
    /// next step's dialog, which a tutorial whose next step is its own step has none of.
    /// </summary>
    protected void PostCoRun(bool keepTalk)
    {
        if (!keepTalk && NPCTalkManager.IsValid() && NPCTalkManager.instance.CurrentNPCTalkUI != null)
        {
            NPCTalkManager.instance.CurrentNPCTalkUI.CloseDialog();
        }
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
