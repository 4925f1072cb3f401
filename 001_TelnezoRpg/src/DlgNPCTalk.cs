using System;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The NPC's talk: one line at a time in "Talk/Txt"; a touch on "BtnNext" shows the next line and
/// after the last closes the dialog.
/// </summary>
public class DlgNPCTalk : Dialog
{
    public static string Path = "UI/Common/DlgNPCTalk";

    private UILabel mTxt;
    private List<uint> mTalks;
    private int mIndex;
    private Action mEnded;

    protected override void OnDialogInit()
    {
        mTxt = GetDialogChild("Talk/Txt").GetComponent<UILabel>();
        SetDialogBtnHandler("BtnNext", "OnBtnNext");
    }

    /// <summary>Shows the first of the lines (string uids); ended runs once the last is passed.</summary>
    public void Play(List<uint> talks, Action ended)
    {
        mTalks = talks;
        mEnded = ended;
        mIndex = 0;
        mTxt.text = StringTable.Get(mTalks[0]);
    }

    private void OnBtnNext()
    {
        mIndex++;
        if (mIndex < mTalks.Count)
        {
            mTxt.text = StringTable.Get(mTalks[mIndex]);
            return;
        }
        CloseDialog();
        if (mEnded != null)
        {
            mEnded();
        }
    }
}
