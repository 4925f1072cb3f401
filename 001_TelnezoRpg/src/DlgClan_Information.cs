using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// A clan's information: its name, emblem and members, as the caller hands them over. IT_View is
/// another clan looked at; IT_None the player's own clan, from the contribution button.
/// </summary>
public class DlgClan_Information : Dialog
{
    public static string Path = "UI/Clan/Main/DlgClan_Information";

    public enum InformationType
    {
        IT_None,
        IT_View,
    }

    private MsgClan mClan;
    private List<MsgUserClanMember> mMembers;

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    public void SetData(MsgClan clan, List<MsgUserClanMember> members, List<MsgUserCVCMember> cvcMembers, InformationType infoType, ClanMemberGrade grade = ClanMemberGrade.CMG_MEMBER, ClanBattleType battleType = ClanBattleType.Cvc)
    {
        mClan = clan;
        mMembers = members;
    }

    protected override void OnDialogRefresh()
    {
        GetDialogChild("ClanInfo/Name").GetComponent<UILabel>().text = mClan.name;
        GetDialogChild("ClanInfo/Emblem").GetComponent<UISprite>().spriteName = GameDataManager.instance.GetClanEmblem(mClan.emblem_id).icon;
        UIInfiniteTableView list = GetDialogChild("Members/ScrollView").GetComponent<UIInfiniteTableView>();
        list.InitOrRefresh(mMembers.Count, (UIInfiniteTableCellItem item, int index) =>
        {
            UIHelper.SetLabelText(item.Target.transform, "Name", mMembers[index].user_data.name);
        });
    }
}
