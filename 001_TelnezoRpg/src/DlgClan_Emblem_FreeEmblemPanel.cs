/*
 * Lists the free emblems, loaded once with true, and handles clicks on them. In manage mode, a
 * click on an emblem other than the current one is limited to the master. The master must confirm
 * in a message box before a clan data change is sent, and the base panel's response handler then
 * selects the emblem. Any other click just selects it.
 */
using UnityEngine;

public class DlgClan_Emblem_FreeEmblemPanel : DlgClan_Emblem_BasePanel
{
    protected override void Awake()
    {
        base.Awake();
        mClanEmblems = TelnezoRpg.GameDataManager.instance.GetAllClanEmblems(true);          
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    public override void Refresh()
    {
        base.Refresh();

        mITVList.InitOrRefresh(mClanEmblems.Count,
        (UIInfiniteTableCellItem cellItem, int index) =>
        {
            Protocol.MsgClanEmblemData eachClanEmblem = mClanEmblems[index];

            DlgClan_Emblem_BaseItem script = cellItem.Target.GetComponent<DlgClan_Emblem_BaseItem>();
            script.SetData(index, eachClanEmblem);

            //Selected Icon
            script.SetOnBtnSelect = ( DlgClan_Emblem_BaseItem item,Protocol.MsgClanEmblemData clanEmblem) =>
            {
                // No ownership, coin or season checks run here, unlike the purchasable list.
                if (mDialogType == DlgClan_Emblem.DialogType.DT_Manage && mSelectedClanEmblem != null && mSelectedClanEmblem.uid != clanEmblem.uid)
                {
                    if ( TelnezoRpg.UserDataManager.instance.ClanMyMember != null && TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade != Protocol.ClanMemberGrade.CMG_MASTER)
                    {
                        Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.manage.only.by.master"), Toast.ToastTimeType.Normal, false);
                        return;
                    }


                    DlgMessageBox dialogMsg = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.clan.manage.emblem.change.desc"), string.Empty, DlgMessageBox.MsgBoxType.OkCancel)
                         .setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.ok"))
                         .setCancelButtonTitle(TelnezoRpg.StringTable.Get("ustr.cancel"));
                    dialogMsg.SetOnDialogMsg = (dlgMsg) => {
                        if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                        {
                            // The as cast yields null when the clicked cell is not a
                            // DlgClan_Emblem_Item.
                            mRequestClanEmblemItem = item as DlgClan_Emblem_Item;
                            TelnezoRpg.Client.instance.RequestChangeClanData(clanEmblem.uid, string.Empty, string.Empty, string.Empty);
                        }
                    }; 

                }
                else
                {
                    SelectEmblem(item, clanEmblem);
                }                
            };

            // Clicks the current emblem's cell when it is filled while nothing is selected yet,
            // which selects it.
            if(mSelectedClanEmblemItem == null && mSelectedClanEmblem != null && mSelectedClanEmblem.uid == eachClanEmblem.uid)
            {
                script.OnBtnClick();
            }

        }, null);

        // Returns the list to its start after each refresh.
        mITVList.ResetPosition();
    }
}
