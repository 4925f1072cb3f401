using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The users who applied to join the clan, as the server last listed them, one a row.
/// </summary>
public class DlgClanManage_ApplyList : Dialog
{
    public static string Path = "UI/Clan/Main/Manage/DlgClanManage_ApplyList";

    public enum PanelType
    {
        Normal,
    }

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    public void SetData(PanelType type)
    {
        List<MsgUserProfileData> users = ClanDataManager.instance.ApplyUserList;
        GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>().InitOrRefresh(users.Count, (UIInfiniteTableCellItem item, int index) =>
        {
            UIHelper.SetLabelText(item.Target.transform, "Name", users[index].name);
        });
    }
}
