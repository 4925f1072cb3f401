/*
 * Lists every clan member except the user, in the sorted member order, and wires each row's button
 * to a change-master request. The server's answer comes back through OnPacketRspChangeClanMaster,
 * which Client finds by its name and parameter types. A good answer closes the dialog; any other
 * shows the common error dialog.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The master's handover list: every other member of the clan, one a row; a confirmed row hands
/// the mastership to that member, and the dialog closes once the server agrees.
/// </summary>
public class DlgClanManage_MasterHandover : Dialog
{
    public static string Path = "UI/Clan/Main/Manage/DlgClanManage_MasterHandover";

    private UIInfiniteTableView mITVList;
    private List<MsgUserClanMember> mMembers = new List<MsgUserClanMember>();

    protected override void OnDialogInit()
    {
        mITVList = GetDialogChild("Contents/List/ScrollView").GetComponent<UIInfiniteTableView>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        SetData();
    }

    public void SetData()
    {
        MsgUserClanMember me = UserDataManager.instance.ClanMyMember;
        // Drops the user's own row by user id; when the user's own member entry is null, every
        // member is kept.
        mMembers = UserDataManager.instance.GetSortedClanMemberList().FindAll(x => me == null || x.user_data.user_id != me.user_data.user_id);
        mITVList.InitOrRefresh(mMembers.Count, (UIInfiniteTableCellItem cellItem, int index) =>
        {
            DlgClanManage_MasterHandover_Item item = cellItem.Target.GetComponent<DlgClanManage_MasterHandover_Item>();
            item.SetData(mMembers[index]);
            // Set again each time a cell is filled, because the table view reuses cells for other
            // rows; only the MasterHandover action sends a request.
            item.SetOnBtnSelect = (MsgUserClanMember member, DlgClanManage_MasterHandover_Item.ButtonAction action) =>
            {
                if (action == DlgClanManage_MasterHandover_Item.ButtonAction.MasterHandover)
                {
                    Client.instance.RequestChangeClanMaster(member.user_data.user_id);
                }
            };
        });
    }

    public void OnPacketRspChangeClanMaster(Clover.HttpResponseCode httpCode, Result resCode, RspChangeClanMaster rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            OnBtnClose();
            return;
        }
        Utils.ShowCommonErrorDialog(resCode);
    }
}
