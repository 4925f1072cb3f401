/*
 * Pre-battle popup listing the link bonuses a monster slot can trigger. The caller passes the slot
 * and the available bonuses through SetData. On show, Refresh builds one
 * DlgLinkSystem_ReadyToBattle_Item row per bonus, passing its uid and the monster ids that form
 * it. A button opens the link bonus dictionary.
 */
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;
using Protocol;

public class DlgLinkSystem_ReadyToBattle : Dialog
{
    public static string Path = "UI/Lobby/LinkSystem/DlgLinkSystem_ReadyToBattle";
    
    private UIInfiniteTableView mItvScrollView;
    private UILabel mLbDesc;

    private MsgMonsterSlotData mSlot;
    private List<MsgAvailableLinkBonus> mAvailableListLinkBonus;

    protected override void OnDialogInit()
    {
        Transform main = GetDialogChild("Main");

        mItvScrollView = main.Find("ScrollView/List").GetComponent<UIInfiniteTableView>();
        mLbDesc = GetDialogChild("TxtDesc").GetComponent<UILabel>();

        SetDialogBtnHandler("Bg/BtnDictionary", "OnBtnDictionary");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
        Refresh();
    }

    protected override bool IsAutoPendingRender()
    {
        return false;
    }

    /// <summary>
    /// Only stores the data; Refresh reads it on show, so this must run before the dialog is shown,
    /// since a null list would throw on Count.
    /// </summary>
    public void SetData(MsgMonsterSlotData slot, List<MsgAvailableLinkBonus> list_link_bonus)
    {
        mSlot = slot;
        mAvailableListLinkBonus = list_link_bonus;
    }

    private void OnBtnDictionary()
    {
        DlgLinkSystem_Dictionary dictionary = Dialog.Create<DlgLinkSystem_Dictionary>(false);
    }

    private void Refresh()
    {
        mLbDesc.text = StringTable.Get("ustr.link.bonus.notice.league");
        mItvScrollView.Init(mAvailableListLinkBonus.Count, (cellItem, index) =>
        {
            MsgAvailableLinkBonus data = mAvailableListLinkBonus[index];

            DlgLinkSystem_ReadyToBattle_Item script = cellItem.Target.GetComponent<DlgLinkSystem_ReadyToBattle_Item>();
            script.SetData(mSlot, data.link_bonus_uid, data.user_monster_ids);
        });
        mItvScrollView.ResetPosition();
    }
}
