/*
 * Popup that shows a link bonus's name, hint and a description line built from localized strings.
 * SetLinkBonus stores the bonus and fills the labels at once, so it relies on OnDialogInit having
 * cached them first.
 */
using TelnezoRpg;
using UnityEngine;

public class DlgLinkSystem_Dictionary_Hint : Dialog
{
    public static string Path = "UI/Lobby/LinkSystem/DlgLinkSystem_Dictionary_Hint";

    private Protocol.MsgLinkBonus mLinkBonus;

    private UILabel mTxtTitle;
    private UILabel mTxtMessage;
    private UILabel mTxtDesc;

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");

        mTxtTitle = GetDialogChild("Title/TxtTitle").GetComponent<UILabel>();
        mTxtMessage = GetDialogChild("Message/Txt").GetComponent<UILabel>();
        mTxtDesc = GetDialogChild("TxtDesc").GetComponent<UILabel>();

    }

    private void Refresh()
    {
        string title = StringTable.Get(mLinkBonus.name);
        string message = StringTable.Get(mLinkBonus.hint);
        string desc = StringTable.Get(mLinkBonus.desc);
        string proposer = StringTable.Get(mLinkBonus.proposer);

        mTxtTitle.text = title;
        mTxtMessage.text = message;
        // The proposer credit replaces the description only when the proposer field is non-zero
        // and its string lookup is non-empty; otherwise the plain description is shown.
        if (string.IsNullOrEmpty(proposer) || mLinkBonus.proposer == 0)
        {
            mTxtDesc.text = desc;
        }
        else
        {
            mTxtDesc.text = string.Format(StringTable.Get("str.link.bonus.hint.notice.proposer"), proposer);
        }
    }

    public void SetLinkBonus(Protocol.MsgLinkBonus linkBonus)
    {
        mLinkBonus = linkBonus;
        Refresh();
    }
}
