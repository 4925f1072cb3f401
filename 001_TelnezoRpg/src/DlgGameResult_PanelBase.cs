using System.Collections;
using UnityEngine;

/// <summary>
/// Base of the result dialog's panels: the dialog asks a panel whether it has anything to show, starts
/// it, and the panel's next (a touch, the back button or the auto starter's touch) moves on.
/// </summary>
public class DlgGameResult_PanelBase : MonoBehaviour
{
    protected DlgGameResult mParentDlg;
    /// <summary>Whether the auto starter's touch has been planned for this result already.</summary>
    protected bool mAlreadyUseAutoSkip;

    public void SetParent(DlgGameResult parentDlg)
    {
        mParentDlg = parentDlg;
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    public virtual bool IsEnableToShow()
    {
        return true;
    }

    public virtual void StartPanel()
    {
        SetRepeatAutoTouch();
    }

    protected virtual void SetRepeatAutoTouch()
    {
    }

    /// <summary>The auto starter's touch: next, after the delay.</summary>
    protected IEnumerator RepeatAutoTouch(float delay)
    {
        yield return new WaitForSeconds(delay);
        OnBtnNext();
    }

    protected virtual void OnBtnNext()
    {
    }
}
