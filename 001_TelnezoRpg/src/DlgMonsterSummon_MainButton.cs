/*
 * Base class for the summon screen's event buttons. Init finds the child objects by path, logs
 * each one that is missing, and sets the default look: main shown, dim, timer and band hidden, and
 * badge hidden. It also binds "Show/ShowButton" to OnBtnClick. Subclasses call SetData, which runs
 * Init, then set mEndTimeStamp and mTimeLeftString and schedule UpdateTimeLeft with
 * InvokeRepeating. OnDestroy cancels that schedule.
 */
using Protocol;
using System;
using TelnezoRpg;
using UnityEngine;

public class DlgMonsterSummon_MainButton : MonoBehaviour
{

    protected GameObject mEventBandGo = null;
    protected GameObject mMainGo = null;
    protected GameObject mTimeLeftGo = null;
    protected GameObject mDimGo = null;
    protected UILabel mTimeLeftLb = null;
    protected TextBadge mTextBadge;

    protected MonsterItem mMonsterItem = null;

    /// <summary>
    /// Event close time in Unix seconds; it is converted again on each UpdateTimeLeft tick, so a
    /// new value takes effect on the next tick.
    /// </summary>
    protected ulong mEndTimeStamp = 0;
    protected DateTime mDtEndTime = DateTime.MinValue;
    /// <summary>
    /// Used as a string.Format pattern, with days, hours, minutes and seconds passed as arguments 0
    /// to 3.
    /// </summary>
    protected string mTimeLeftString = string.Empty;

    protected virtual void Init()
    {
        Transform tr = null;
        tr = transform.Find("Title/Bg");
        if (tr == null)
        {
            CloverLog.LogError("Title/Bg is null");
        }
        mEventBandGo = tr.gameObject;


        tr = transform.Find("TimeLeft");
        if (tr == null)
        {
            CloverLog.LogError("TimeLeft is null");
        }
        mTimeLeftGo = tr.gameObject;

        tr = transform.Find("TextBadge");
        if (tr == null)
        {
            CloverLog.LogError("TextBadge is null");
        }
        mTextBadge = tr.GetComponent<TextBadge>();
        if (mTextBadge == null)
        {
            CloverLog.LogError("TextBadge is null");
        }

        tr = transform.Find("TimeLeft/Label");
        if (tr == null)
        {
            CloverLog.LogError("TimeLeft/Label is null");
        }
        mTimeLeftLb = tr.GetComponent<UILabel>();
        if (mTimeLeftLb == null)
        {
            CloverLog.LogError("mTopTitleLb is null");
        }

        tr = transform.Find("Main");
        if (tr == null)
        {
            CloverLog.LogError("Main is null");
        }
        mMainGo = tr.gameObject;

        tr = transform.Find("Dim");
        if (tr == null)
        {
            CloverLog.LogError("Dim is null");
        }
        mDimGo = tr.gameObject;

        tr = transform.Find("Main/MonsterItem");
        if (tr == null)
        {
            CloverLog.LogError("Main/MonsterItem is null");
        }
        mMonsterItem = tr.GetComponent<MonsterItem>();
        if (mMonsterItem == null)
        {
            CloverLog.LogError("mMonsterItem is null");
        }

        // Default look, applied on every Init, so each SetData call starts from this state.
        NGUITools.SetActive(mMainGo, true);
        NGUITools.SetActive(mDimGo, false);
        NGUITools.SetActive(mTimeLeftGo, false);
        NGUITools.SetActive(mEventBandGo, false);
        mTextBadge.Hide();
        this.SetBtnHandler("Show/ShowButton", "OnBtnClick");
    }

    protected virtual void OnDestroy()
    {
        mDtEndTime = DateTime.MinValue;
        CancelInvoke();
    }

    public virtual void SetData()
    {
        // SetData re-runs Init, which searches the children again and rebinds the click handler.
        Init();
    }

    public virtual void Refresh()
    {

    }

    protected virtual void UpdateTimeLeft()
    {
        mDtEndTime = GameTime.GetDateTimeFromUnixTime((long)mEndTimeStamp);
        TimeSpan timeSpan = mDtEndTime - GameTime.DTUserNow;
        if (timeSpan.TotalSeconds > 0)
        {
            // For example, 1 day 2 h 3 min 4 s remaining formats with the arguments 1, 2, 3, 4.
            mTimeLeftLb.text = string.Format(mTimeLeftString, timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        }
        else
        {
            // At or past the end, it shows the ended text, swaps main for dim, hides the band, and
            // cancels every pending Invoke on this behaviour.
            mTimeLeftLb.text = TelnezoRpg.StringTable.Get("ustr.band.festival.end");
            NGUITools.SetActive(mMainGo, false);
            NGUITools.SetActive(mDimGo, true);
            NGUITools.SetActive(mEventBandGo, false);
            CancelInvoke();
        }
    }

    protected virtual void OnBtnClick()
    {

    }
}
