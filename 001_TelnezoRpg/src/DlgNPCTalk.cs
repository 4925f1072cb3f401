using System.Collections.Generic;
using TelnezoRpg;

/// <summary>
/// The NPC talk dialog that NPCTalkManager opens: one line of the talk at a time in "Talk/Txt"; a
/// touch on "BtnNext" shows the next line and after the last ends the talk, as "BtnSkip" does at once.
/// </summary>
public class DlgNPCTalk : Dialog
{
    public static string Path = "UI/Common/DlgNPCTalk";

    private UILabel mTxt;
    private List<uint> mTalks = new List<uint>();
    private int mIndex;

    protected override void OnDialogInit()
    {
        mTxt = GetDialogChild("Talk/Txt").GetComponent<UILabel>();
        SetDialogBtnHandler("BtnSkip", "OnBtnClose");
        SetDialogBtnHandler("BtnNext", "OnBtnNext");
    }

    /// <summary>The talk's lines (string uids); the first shows.</summary>
    public void SetTalks(List<uint> talks)
    {
        mTalks = talks;
        mIndex = 0;
        if (mTalks.Count > 0)
        {
            mTxt.text = StringTable.Get(mTalks[0]);
        }
    }

    private void OnBtnNext()
    {
        mIndex++;
        if (mIndex < mTalks.Count)
        {
            mTxt.text = StringTable.Get(mTalks[mIndex]);
            return;
        }
        OnBtnClose();
    }
}
