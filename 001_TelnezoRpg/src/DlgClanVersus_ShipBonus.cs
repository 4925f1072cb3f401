/*
 * Shows the player's clan with its ship bonus, plus a list of clan-versus-clan members with their
 * ships. Init caches the widgets. Each refresh reads the clan, season state, phase history and
 * member list from the user data manager, builds the bonus text and refills the list, whose rows
 * are filled by DlgClanVersus_ShipBonus_Item.SetData.
 */
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgClanVersus_ShipBonus : Dialog
{
    public static string Path = "UI/Clan/Versus/DlgClanVersus_ShipBonus";

    UISprite mSpEmblem;
    UILabel mLbClanName;
    UILabel mLbShipBonus;
    UIInfiniteTableView mITMemberList;

    protected override void OnDialogInit()
    {
        mSpEmblem = GetDialogChild("Info/Clan/Emblem").GetComponent<UISprite>();
        mLbClanName = GetDialogChild("Info/Clan/TxtName").GetComponent<UILabel>();
        mLbShipBonus = GetDialogChild("Info/Bonus/TxtAirSipBounus").GetComponent<UILabel>();

        mITMemberList = GetDialogChild("MemberList/ScrollView").GetComponent<UIInfiniteTableView>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        // 클랜
        MsgClan msgClan = UserDataManager.instance.Clan;
        mLbClanName.text = msgClan.name;
        mSpEmblem.spriteName = GameDataManager.instance.GetClanEmblem(msgClan.emblem_id).icon;

        // 전함 보너스
        if (UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.BATTLE)
        {
            string strText;
            uint shipScore;
            uint buffScore = 0;

            // UserClanCVCPhaseHistory 값에 출격시 전함 보너스 버프값을 캡슐해서 보낸다
            shipScore = UserDataManager.instance.UserClanCVCPhaseHistory.ship_score / 100;

            // 해당 버프는 전장마다 달라지므로 현재 전장시즌의 버프값을 여기에 더해 출력한다
            MsgUserCVCMember member = UserDataManager.instance.UserClanMyCVCMember;
            if (member != null)
            {
                // The buff fraction is scaled and rounded to a whole number: 0.05 becomes 5, so
                // with shipScore 12 the text is 12(+5). No member record, or a zero buff, leaves
                // just 12.
                buffScore = (uint)Mathf.RoundToInt(GameDataManager.instance.GetUserShipCVCBuffByUid(member.ship_uid) * 100);
            }

            if(buffScore > 0)
            {
                strText = string.Format("{0}(+{1})", shipScore.ToString("D"), buffScore.ToString("D"));
            }
            else
            {
                strText = shipScore.ToString("D");
            }

            mLbShipBonus.text = string.Format(StringTable.Get("ustr.clan.vs.buff.stat"), strText);
        }
        // 전장 시즌 종료 이후인 경우 보너스 대기중 문구
        else
        {
            mLbShipBonus.text = StringTable.Get("ustr.clan.vs.buff.later");
        }

        // 리스트
        List<MsgUserCVCMember> memberList = UserDataManager.instance.UserClanCVCMemberList;
        // Sort runs in place on the list the manager returns.
        memberList.Sort(CompareAirShip);

        mITMemberList.Init(memberList.Count, (item, index) =>
        {
            GameObject target = item.Target;
            DlgClanVersus_ShipBonus_Item listItem = target.GetComponent<DlgClanVersus_ShipBonus_Item>();
            listItem.SetData(memberList[index]);
        }, null);
    }

    /// <summary>
    /// Orders by ship type descending, so higher enum values come first. Equal types return 0, and
    /// List.Sort is unstable, so their relative order may change.
    /// </summary>
    public int CompareAirShip(MsgUserCVCMember item1, MsgUserCVCMember item2)
    {
        ShipLobbyType s_type = GameDataManager.instance.GetUserShipTypeByUid(item1.ship_uid);
        ShipLobbyType r_type = GameDataManager.instance.GetUserShipTypeByUid(item2.ship_uid);

        if (s_type > r_type)
            return -1;
        else if (s_type < r_type)
            return 1;

        return 0;
    }
}
