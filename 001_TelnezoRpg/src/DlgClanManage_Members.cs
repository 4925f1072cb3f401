/// <summary>
/// Clan management dialog that lists members two to a row in an infinite table view. It shows the
/// member count against a configured cap and the vice-master count against a fixed cap of three.
/// Refresh rebuilds the paired row list from the sorted member list and then rewrites both
/// counters. Row buttons lead to checks that either reject locally, by passing a result code to the
/// matching response handler, or ask for confirmation and then send a client request. Successful
/// responses refresh the dialog. A successful grade change also sets a flag that marks the shared
/// clan member list dirty when the dialog closes.
/// </summary>
public class DlgClanManage_Members : Dialog
{
    public static string Path = "UI/Clan/Main/Manage/DlgClanManage_Members";
    /// <summary>
    /// Checked locally before any appointment, and also used as the denominator of the vice-master
    /// counter.
    /// </summary>
    private const uint MAX_VICE_MASTER_COUNT = 3;
    private const string MEMBER_COUNT_STRING = "{0}/{1}";

    /// <summary>
    /// Bit flags set with OR and tested with AND. Only NEED_TO_SET_DIRTY is ever set here, by a
    /// successful grade change.
    /// </summary>
    enum MemberStat
    {
        NONE                = (0 << 0),
        NEED_TO_SET_DIRTY   = (1 << 0)
    }

    private UILabel mMemberCount;
    private UILabel mViceMasterCount;
    private UIInfiniteTableView mITVList;

    /// <summary>
    /// Each entry is one table row holding up to two members. ConvertList clears and refills it in
    /// place.
    /// </summary>
    private System.Collections.Generic.List<DlgClanManage_Members_Item.ClanMemberList_DoubleColumn> mMemberList;

    private MemberStat mStatus;

    protected override void OnDialogInit()
    {
        mMemberCount = GetDialogChild("Contents/Info/Members/Count").GetComponent<UILabel>();
        mViceMasterCount = GetDialogChild("Contents/Info/ViceMasters/Count").GetComponent<UILabel>();
        mITVList = GetDialogChild("Contents/List/ScrollView").GetComponent<UIInfiniteTableView>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }
        
    protected override void OnBtnClose()
    {
        // The flag is handed to UserDataManager before the base close. The shared list is marked
        // dirty only if a grade change succeeded while the dialog was open; kicks alone do not set
        // it.
        if (IsStatOn(MemberStat.NEED_TO_SET_DIRTY))
        {
            TelnezoRpg.UserDataManager.instance.IsDirtyClanMemberList = true;
        }
        base.OnBtnClose();
    }

    private void Refresh()
    {
        UpdateClanMemberList();
        UpdateMemberInfo();
    }

    private void UpdateMemberInfo()
    {
        Protocol.MsgSetting setting = TelnezoRpg.GameDataManager.GetSetting("clan.member.max");
        // Falls back to 30 when the "clan.member.max" setting is missing. For example, 12 members
        // with no setting shows "12/30".
        int maxMemberCount = (setting != null) ? setting.v_int : 30;
        mMemberCount.text = string.Format(MEMBER_COUNT_STRING, TelnezoRpg.UserDataManager.instance.ClanMemberList.Count, maxMemberCount);
        System.Collections.Generic.List<Protocol.MsgUserClanMember> viceMasters = TelnezoRpg.UserDataManager.instance.GetClanViceMasterList();
        // The vice-master list is fetched again on each refresh, so the counter follows the latest
        // grade changes.
        mViceMasterCount.text = string.Format(MEMBER_COUNT_STRING, viceMasters.Count, MAX_VICE_MASTER_COUNT);
    }

    private void UpdateClanMemberList()
    {
        ConvertList(TelnezoRpg.UserDataManager.instance.GetSortedClanMemberList());
        // The table gets the number of pairs, not the number of members, so 7 members make 4 rows.
        mITVList.InitOrRefresh(
            mMemberList.Count,
            (UIInfiniteTableCellItem cellItem, int index) =>
            {
                // Skips any index beyond the current pair list instead of reading past its end.
                if (index < mMemberList.Count)
                {
                    DlgClanManage_Members_Item.ClanMemberList_DoubleColumn clanMemberList
                        = mMemberList[index];
                    DlgClanManage_Members_Item cmi
                        = cellItem.Target.GetComponent<DlgClanManage_Members_Item>();
                    if (clanMemberList != null && cmi != null)
                    {
                        cmi.SetData(clanMemberList);
                        // Assigning with = rather than += means a reused cell replaces the
                        // previous row's handler, so a tap acts only on the member that cell now
                        // shows.
                        cmi.SetOnBtnSelect =
                            (Protocol.MsgUserClanMember member, DlgClanManage_Members_Item.ButtonAction action) =>
                            {
                                if (action == DlgClanManage_Members_Item.ButtonAction.PromoteViceMaster)
                                {
                                    OnPromoteViceMaster(member);
                                }
                                else if (action == DlgClanManage_Members_Item.ButtonAction.KickMember)
                                {
                                    OnKickMember(member);
                                }
                                else if (action == DlgClanManage_Members_Item.ButtonAction.MonsterViewer)
                                {
                                    OnMonsterViewer(member);
                                }
                            };
                    }
                }
            },
            null);
        // Scrolls back to the start on every refresh, including those after a promotion or a kick.
        mITVList.ResetPosition();
    }

    private void ConvertList(System.Collections.Generic.List<Protocol.MsgUserClanMember> list)
    {
        // A null list leaves the existing rows untouched.
        if (list == null)
        {
            return;
        }

        if (mMemberList == null)
        {
            mMemberList = new System.Collections.Generic.List<DlgClanManage_Members_Item.ClanMemberList_DoubleColumn>();
        }

        mMemberList.Clear();
        // Even indexes open a new row as its left member, and odd indexes fill the right side of
        // the last row. With 5 members this gives rows [0,1], [2,3] and [4], and the third row's
        // rightMember is never assigned.
        for (int i = 0; i < list.Count; ++i)
        {
            int index;
            if (i % 2 == 0)
            {
                index = mMemberList.Count;
                mMemberList.Add(new DlgClanManage_Members_Item.ClanMemberList_DoubleColumn());
                mMemberList[index].leftMember = list[i];
            }
            else
            {
                index = mMemberList.Count - 1;
                mMemberList[index].rightMember = list[i];
            }
        }
    }

    private void OnPromoteViceMaster(Protocol.MsgUserClanMember member)
    {
        // A null member or no current clan ends the call silently, with no message shown.
        if (member != null && TelnezoRpg.UserDataManager.instance.Clan != null)
        {
            if (TelnezoRpg.UserDataManager.instance.Clan.clan_id == member.clan_id)
            {
                if (TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == Protocol.ClanMemberGrade.CMG_MASTER)
                {
                    // Works as a toggle: a vice master is demoted to an ordinary member, and any
                    // other grade is appointed vice master.
                    Protocol.ChangeClanMemberGradeType changeType
                        = (member.member_grade == Protocol.ClanMemberGrade.CMG_VICE_MASTER)
                            ? Protocol.ChangeClanMemberGradeType.BY_MASTER_TO_MEMBER
                            : Protocol.ChangeClanMemberGradeType.BY_MASTER_TO_VICE_MASTER;
                    if (changeType == Protocol.ChangeClanMemberGradeType.BY_MASTER_TO_VICE_MASTER)
                    {
                        System.Collections.Generic.List<Protocol.MsgUserClanMember> viceMasters = TelnezoRpg.UserDataManager.instance.GetClanViceMasterList();
                        // The cap is checked only for appointments. With 3 vice masters already,
                        // the full-list result is fed to the response handler, which shows its
                        // toast without any request being sent.
                        if (viceMasters.Count >= MAX_VICE_MASTER_COUNT)
                        {
                            // Local rejections reuse the response handler with an OK HTTP code, so
                            // they go through the same result-to-toast mapping as replies from the
                            // server.
                            OnPacketRspChangeClanMemberGrade(Clover.HttpResponseCode.OK, Protocol.Result.CLAN_ONLY_3_VICE_MASTERS, null);
                            return;
                        }
                    }
                    // The appointment text includes the member's name; the withdrawal text does
                    // not.
                    string ustr1
                        = (changeType == Protocol.ChangeClanMemberGradeType.BY_MASTER_TO_VICE_MASTER)
                            ? string.Format(TelnezoRpg.StringTable.Get("ustr.clan.master.vice.appoint.desc"), member.user_data.name)
                            : TelnezoRpg.StringTable.Get("ustr.clan.vice.withdraw.desc");
                    DlgMessageBox dlg = DlgMessageBox.Create(ustr1, "", DlgMessageBox.MsgBoxType.OkCancel);
                    dlg.setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.confirm"));
                    dlg.SetOnDialogMsg = (string msg) => {
                        if (DlgMessageBox.IsPositiveMsg(msg))
                        {
                            // The request is sent only on a positive answer, using the changeType
                            // captured before the box opened.
                            TelnezoRpg.Client.instance.RequestChangeClanMemberGrade(member.user_data.user_id, changeType);
                        }
                    };
                }
                else
                {
                    // Only the master may change grades; anyone else gets the master-only toast.
                    OnPacketRspChangeClanMemberGrade(Clover.HttpResponseCode.OK, Protocol.Result.CLAN_ONLY_CLANMASTER_CAN_MNG, null);
                }
            }
            else
            {
                // A member from a different clan produces the generic unavailable-member toast.
                OnPacketRspChangeClanMemberGrade(Clover.HttpResponseCode.OK, Protocol.Result.CLAN_SAME_CLAN_USER, null);
            }
        }
    }

    private void OnKickMember(Protocol.MsgUserClanMember member)
    {
        if (member != null && TelnezoRpg.UserDataManager.instance.Clan != null)
        {
            if (TelnezoRpg.UserDataManager.instance.Clan.clan_id == member.clan_id)
            {
                // Kicking is open to the master or a vice master, whereas grade changes need the
                // master.
                if (TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == Protocol.ClanMemberGrade.CMG_MASTER
                    || TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == Protocol.ClanMemberGrade.CMG_VICE_MASTER)
                {
                    string ustr1 = string.Format(TelnezoRpg.StringTable.Get("ustr.clan.ban.desc"), member.user_data.name);
                    DlgMessageBox dlg = DlgMessageBox.Create(ustr1, TelnezoRpg.StringTable.Get("ustr.clan.ban.desc.sub"), string.Empty, DlgMessageBox.MsgBoxType.OkCancel);
                    dlg.setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.clan.ban"));
                    dlg.SetOnDialogMsg = (string msg) => {
                        if (DlgMessageBox.IsPositiveMsg(msg))
                        {
                            TelnezoRpg.Client.instance.RequestKickClanMember(member.user_data.user_id);
                        }
                    };
                }
                else
                {
                    // Rejected locally and passed through the kick handler, which maps this code
                    // to the master-only toast.
                    OnPacketRspKickClanMember(Clover.HttpResponseCode.OK, Protocol.Result.CLAN_ONLY_CLANMASTERorVICEMASTER_CAN_BAN, null);
                }
            }
            else
            {
                OnPacketRspKickClanMember(Clover.HttpResponseCode.OK, Protocol.Result.CLAN_SAME_CLAN_USER, null);
            }
        }
    }

    private void OnMonsterViewer(Protocol.MsgUserClanMember member)
    {
        if (member != null)
        {
            // Looks for a cached monster by the member's user id and representative monster id. If
            // one is found it is shown at once. Otherwise it is requested, and
            // OnPacketRspUserMonsterDetailInfo opens the same dialog from the reply.
            Protocol.MsgUserMonster friend_user_monster = TelnezoRpg.UserDataManager.instance.GetFriendUserMonster(member.user_data.user_id, member.user_data.representative_monster_id);
            if (friend_user_monster != null)
            {
                DlgMonster3DInfo infoFriendMonster = Dialog.Create<DlgMonster3DInfo>();
                infoFriendMonster.IsUserMonter = true;
                infoFriendMonster.UserMonster = friend_user_monster;
                infoFriendMonster.Refresh();
            }
            else
            {
                TelnezoRpg.Client.instance.RequestUserMonsterDetailInfo(member.user_data.user_id, member.user_data.representative_monster_id);
            }
        }
    }

    private void AddStat(MemberStat add)
    {
        mStatus |= add;
    }

    private void RemoveStat(MemberStat del)
    {
        mStatus &= ~del;
    }

    private void ResetStat()
    {
        mStatus = MemberStat.NONE;
    }
    private bool IsStatOn(MemberStat check)
    {
        // Returns true when any bit of check is set in the current status.
        if ((mStatus & check) != 0)
        {
            return true;
        }
        return false;
    }

    #region Packet 처리
    public void OnPacketRspChangeClanMemberGrade(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspChangeClanMemberGrade rsp)
    {
        // On success the dialog re-reads UserDataManager and raises the flag that OnBtnClose turns
        // into a dirty mark on the shared list.
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            Refresh();
            AddStat(MemberStat.NEED_TO_SET_DIRTY);
            return;
        }

        // Four separate codes share the unavailable-member toast, and any code not matched here
        // falls through to the common error dialog.
        if (resCode == Protocol.Result.CLAN_ONLY_CLANMASTER_CAN_MNG)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.manage.only.by.master"), Toast.ToastTimeType.Normal);
        }
        else if (resCode == Protocol.Result.CLAN_MEMBER_GRADE_CANT_CHANGED ||
                resCode == Protocol.Result.CLAN_SAME_CLAN_USER ||
                resCode == Protocol.Result.CLAN_CANT_CHANGE_YOURSELF ||
                resCode == Protocol.Result.CLAN_OTHER_CLANMASTER_ON_OFFLINE)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.inavailable.member"), Toast.ToastTimeType.Normal);
        }
        else if (resCode == Protocol.Result.CLAN_ONLY_3_VICE_MASTERS)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.master.vice.appoint.full"), Toast.ToastTimeType.Normal);
        }
        else if (resCode == Protocol.Result.USER_BANNED)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.err.user.banned"), Toast.ToastTimeType.Normal);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    public void OnPacketRspKickClanMember(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspKickClanMember rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            // A successful kick refreshes the list but does not raise NEED_TO_SET_DIRTY.
            Refresh();
            return;
        }

        // Unmatched codes, including transport failures, reach the common error dialog.
        if (resCode == Protocol.Result.CLAN_SAME_CLAN_USER ||
            resCode == Protocol.Result.CLAN_OTHER_CLANMASTER_ON_OFFLINE)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.inavailable.member"), Toast.ToastTimeType.Normal);
        }
        else if (resCode == Protocol.Result.CLAN_ONLY_CLANMASTERorVICEMASTER_CAN_BAN)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.manage.only.by.master"), Toast.ToastTimeType.Normal);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    public void OnPacketRspUserMonsterDetailInfo(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspUserMonsterDetailInfo rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            // Sets up the dialog the same way as the cached path in OnMonsterViewer, but takes the
            // monster from the response.
            DlgMonster3DInfo infoFriendMonster = Dialog.Create<DlgMonster3DInfo>();
            infoFriendMonster.IsUserMonter = true;
            infoFriendMonster.UserMonster = rsp.user_monster;
            infoFriendMonster.Refresh();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    #endregion
}
