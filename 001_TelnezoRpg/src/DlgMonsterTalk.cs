using System.Collections.Generic;
using Clover;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The monster talk: the players' messages about a monster (best ones first, then the recent ones)
/// and a field to post one, beside the monster and its element buttons.
/// </summary>
public class DlgMonsterTalk : Dialog
{
    public static string Path = "UI/Lobby/MonsterTalk/DlgMonsterTalk";

    private DlgMonsterTalk_MonsterInfoPanel mInfoPanel;
    private DlgMonsterTalk_MessagesPanel mMessagesPanel;
    private MsgUserMonster mSelectedUserMonster;

    /// <summary>The monster talked about; setting it shows its talk.</summary>
    public MsgUserMonster SelectedUserMonster
    {
        get { return mSelectedUserMonster; }
        set { mSelectedUserMonster = value; }
    }

    public MsgMonster SelectedMonster
    {
        get { return mSelectedUserMonster == null ? null : GameDataManager.instance.GetMonster(mSelectedUserMonster.monster_uid, true); }
    }

    protected override void OnDialogInit()
    {
        mInfoPanel = GetDialogChild("MonsterInfo").GetComponent<DlgMonsterTalk_MonsterInfoPanel>();
        mInfoPanel.ParentDlg = this;
        mMessagesPanel = GetDialogChild("Messages").GetComponent<DlgMonsterTalk_MessagesPanel>();
        mMessagesPanel.ParentDlg = this;
        GetDialogChild("Input").GetComponent<DlgMonsterTalk_InputPanel>().ParentDlg = this;
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
        if (mSelectedUserMonster == null)
        {
            // Opened without a monster: the first of the user's monsters.
            List<MsgUserMonster> monsters = UserDataManager.instance.GetUserMonsterList(true);
            mSelectedUserMonster = monsters.Count > 0 ? monsters[0] : null;
        }
        Refresh();
    }

    public void Refresh()
    {
        if (SelectedMonster == null)
        {
            return;
        }
        mInfoPanel.Refresh();
        mMessagesPanel.Refresh();
    }

    /// <summary>
    /// The uid of the monster of that element in the monster's species (the one model, its
    /// base resource, in another element), or 0 when the species has none of that element.
    /// </summary>
    public static uint GetMonsterUID(uint monsterUid, MonsterElementType element)
    {
        MsgMonster monster = GameDataManager.instance.GetMonster(monsterUid, false);
        if (monster == null)
        {
            return 0;
        }
        foreach (uint uid in GameDataManager.instance.MonsterMap.Keys)
        {
            MsgMonster variant = GameDataManager.instance.GetMonster(uid, false);
            if (variant.base_resource_name == monster.base_resource_name && variant.evolution == monster.evolution && variant.element == element)
            {
                return uid;
            }
        }
        return 0;
    }

    /// <summary>A posted message: the talk shows anew, the post among the messages.</summary>
    public void OnPacketRspWriteBoard(HttpResponseCode httpCode, Result resCode, RspWriteBoard rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            mMessagesPanel.Refresh();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>A like's answer: its time is kept (a second like waits for it), and the message shows the answer's score.</summary>
    public void OnPacketRspVoteBoard(HttpResponseCode httpCode, Result resCode, RspVoteBoard rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            DlgMonsterTalk_MsgItem.SetVoteMessageTime(rsp.message_id);
            mMessagesPanel.UpdateMessageScore(rsp.message_id, rsp.score);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
