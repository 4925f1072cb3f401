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

    /// <summary>The panel that covers the screen while a tutorial points at a button, and whether it was told to go on.</summary>
    protected TutorialPanel mTutorialPanel;
    protected bool mTutorialCont;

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
    /// Waits until the open dialog of that object name shows the button of that name, then until the
    /// player touches it; showPanel shows the tutorial panel meanwhile.
    /// </summary>
    protected IEnumerator ShowAndWaitButtonClick(string dialogName, string buttonName, bool showPanel)
    {
        return ShowAndWaitButtonClick(dialogName, null, buttonName, showPanel);
    }

    /// <summary>As above, the button being found under the dialog's object named parentName.</summary>
    protected IEnumerator ShowAndWaitButtonClick(string dialogName, string parentName, string buttonName, bool showPanel)
    {
        Transform button = null;
        while (button == null)
        {
            Transform dialog = GlobalGOHolder.UIDialogBase.transform.Find(dialogName);
            Transform parent = dialog == null || parentName == null ? dialog : dialog.FindChildRecursively(parentName);
            button = parent == null ? null : parent.FindChildRecursively(buttonName);
            if (button == null)
            {
                yield return null;
            }
        }
        if (mTutorialPanel != null)
        {
            NGUITools.SetActive(mTutorialPanel.gameObject, showPanel);
        }
        bool clicked = false;
        button.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => clicked = true));
        while (!clicked)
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
