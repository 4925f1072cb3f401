/*
 * Runs the clan management screen. It shows the clan emblem, the description, message and
 * chat-notice fields, the member, vice-master and apprentice counts, and a scrolling member list,
 * plus buttons for clan-wide actions. OnDialogInit binds controls once and locks or hides them
 * according to the local player's grade. Refresh reloads everything from UserDataManager. User
 * actions check the input locally, ask for confirmation and then send a Client request. The
 * matching OnPacketRsp handlers either refresh the screen or show a toast for each failure code.
 */
using Clover;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;
using Protocol;

/// <summary>
/// Dialog for the clan's manage tab. Its state is rebuilt from UserDataManager on each Refresh, not
/// kept between opens.
/// </summary>
public class DlgClanManageLobby : Dialog
{
	public static string Path = "UI/Clan/Main/Manage/DlgClanManageLobby";

    /// <summary>
    /// Shown as the denominator of the vice-master counter in UpdateMemberInfo.
    /// </summary>
    private const uint MAX_VICE_MASTER_COUNT = 3;
    /// <summary>
    /// Formats every counter as "current/max", for example "21/30".
    /// </summary>
    private const string MEMBER_COUNT_STRING = "{0}/{1}";
    private Transform mTrClanCover;

    /// <summary>
    /// Status values combined into mStatus through AddStat.
    /// </summary>
    private enum MemberStat
    {
        NONE,
        NEED_TO_SET_DIRTY
    }

    /// <summary>
    /// Height that the description label is shrunk to, both while typing and after a submit, so
    /// long text stays inside its box.
    /// </summary>
    private static float CLAN_DESC_HEIGHT = 116;
    private MemberStat mStatus = MemberStat.NONE;
    private ClanShopTopControl mPanelTopControl;

    #region Info
    private UILabel mLblMemberCount;
    private UILabel mLblViceMasterCount;
    private UILabel mLblApprenticeCount;
    #endregion

    #region Members
    private UIInfiniteTableView mITVList;
    /// <summary>
    /// Rows behind the infinite table view. ConvertList rebuilds it from the sorted member list,
    /// and the cell callback indexes into it.
    /// </summary>
    private List<DlgClanManageLobby_Members_Item.ClanMemberList> mMemberList;
    #endregion

    #region NoticeAndEtc
    private UISprite mSpEmblem;
    private UIInput mInputDesc;
    private UIInput mInputMessage;
    private UIInput mInputNotice;
    private UIButton mBtnDescWrite;
    private UIButton mBtnMessageWrite;
    private UIButton mBtnNoticeWrite;
    private UIButton mBtnApplyList;
    private TextBadge mTextBadgeApplyList;
    private UIButton mBtnMasterHandover;
    private UIButton mBtnClanWithdrawal;  // 탈퇴
    private UIButton mBtnClanDelete;      // 해체
    #endregion

    /// <summary>
    /// Clan snapshot taken in Refresh. The submit handlers use it to put a field back to its saved
    /// text when the input is rejected.
    /// </summary>
    private MsgClan mMsgClan;
    /// <summary>
    /// Emblem record that matches mMsgClan.emblem_id. The emblem change dialog receives it.
    /// </summary>
    private MsgClanEmblemData mClanEmblem;
    private DlgClanMain_Cover mClanCover;

    /// <summary>
    /// One-shot flag. OnDialogRefresh reads it and clears it, so the cover appears only on the
    /// first refresh after ShowCover is set to true.
    /// </summary>
    private bool mIsShowCover = false;
    public bool ShowCover
    {
        set { mIsShowCover = value; }
    }

    protected override void OnDialogInit()
    {
        // Binds every control once; the grade checks below run only here. If the player's grade
        // changes while the dialog stays open, the enabled states set here keep their old values.
        mTrClanCover = GetDialogChild("Cover");
        mPanelTopControl = GetDialogChild("Top/ClanShopTopControl").GetComponent<ClanShopTopControl>();

        var clanInfo = GetDialogChild("Main/ClanInfo");
        var members = GetDialogChild("Main/Members");

        mSpEmblem = clanInfo.Find("Emblem/Img").GetComponent<UISprite>();
        mInputDesc = clanInfo.Find("Desc").GetComponent<UIInput>();

		// NGUI EventDelegate finds these handlers by their method-name strings. Renaming
		// OnBtnDescWriteSubmit or OnBtnDescWriteModify without updating these strings silently
		// breaks the binding.
		EventDelegate inputDesc = new EventDelegate(this, "OnBtnDescWriteSubmit");
		EventDelegate inputDescChange = new EventDelegate(this, "OnBtnDescWriteModify");
		// onChange re-shrinks the label on every keystroke. onSubmit validates the text and sends
		// it.
		EventDelegate.Add(mInputDesc.onChange, inputDescChange);
		EventDelegate.Add(mInputDesc.onSubmit, inputDesc);
		

        mBtnDescWrite = clanInfo.Find("Desc/BtnWrite").GetComponent<UIButton>();
        mBtnMessageWrite = clanInfo.Find("Message/BtnWrite").GetComponent<UIButton>();
        mBtnNoticeWrite = clanInfo.Find("Notice/BtnWrite").GetComponent<UIButton>();
		mClanCover = GetDialogChild("Cover").GetComponent<DlgClanMain_Cover>();

        mInputMessage = clanInfo.Find("Message").GetComponent<UIInput>();

        EventDelegate inputMessage = new EventDelegate(this, "OnBtnMessageWriteSubmit");
        EventDelegate.Add(mInputMessage.onSubmit, inputMessage);

        mInputNotice = clanInfo.Find("Notice").GetComponent<UIInput>();

        EventDelegate inputNotice = new EventDelegate(this, "OnBtnNoticeWriteSubmit");
        EventDelegate.Add(mInputNotice.onSubmit, inputNotice);

        // Only the master may edit the three text fields. For every other grade the colliders are
        // turned off, so the inputs cannot take focus, and the write buttons are hidden.
        if (UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_MASTER)
        {
            mInputDesc.GetComponent<BoxCollider>().enabled = false;
            mInputMessage.GetComponent<BoxCollider>().enabled = false;
            mInputNotice.GetComponent<BoxCollider>().enabled = false;

            NGUITools.SetActive(mBtnDescWrite.gameObject, false);
            NGUITools.SetActive(mBtnMessageWrite.gameObject, false);
            NGUITools.SetActive(mBtnNoticeWrite.gameObject, false);
        }
        

        mBtnApplyList = clanInfo.Find("Manage/Manage/BtnManage").GetComponent<UIButton>();
        // The apply-list button works for anyone IsClanManager accepts, which is a wider rule than
        // the master-only text fields.
        mBtnApplyList.isEnabled = UserDataManager.instance.IsClanManager();

        mTextBadgeApplyList = clanInfo.Find("Manage/Manage/BtnManage/TextBadge").GetComponent<TextBadge>();

        mBtnClanWithdrawal = clanInfo.Find("Manage/BtnClanWithdrawal").GetComponent<UIButton>();
        mBtnClanDelete = clanInfo.Find("Manage/BtnClanDelete").GetComponent<UIButton>();
        mBtnMasterHandover = clanInfo.Find("Manage/BtnMasterHandover").GetComponent<UIButton>();

        // Handover and dissolving are master-only. The master cannot withdraw, so the withdrawal
        // button is hidden for them instead.
        mBtnMasterHandover.isEnabled = (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_MASTER);
        mBtnClanDelete.isEnabled = (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_MASTER);
        if (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_MASTER)
        {
            NGUITools.SetActive(mBtnClanWithdrawal.gameObject, false);
        }

        mLblMemberCount = members.Find("Info/Members/Count").GetComponent<UILabel>();
        mLblViceMasterCount = members.Find("Info/ViceMasters/Count").GetComponent<UILabel>();
        mLblApprenticeCount = members.Find("Info/Apprentices/Count").GetComponent<UILabel>();
        mITVList = members.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();

        // The second argument of each call is the name of a handler method in this class, so these
        // strings must follow any rename.
        SetDialogBtnHandler("Main/ClanInfo/Emblem/BtnEmblemChange", "OnBtnEmblemChange");
        SetDialogBtnHandler("Main/ClanInfo/Desc/BtnWrite", "OnBtnDescWrite");
        SetDialogBtnHandler("Main/ClanInfo/Message/BtnWrite", "OnBtnMessageWrite");
        SetDialogBtnHandler("Main/ClanInfo/Notice/BtnWrite", "OnBtnNoticeWrite");
        SetDialogBtnHandler("Main/ClanInfo/Manage/Manage/BtnManage", "OnBtnManage");
        SetDialogBtnHandler("Main/ClanInfo/Manage/BtnClanWithdrawal", "OnBtnClanWithdrawal");
        SetDialogBtnHandler("Main/ClanInfo/Manage/BtnMasterHandover", "OnBtnMasterHandover");
        SetDialogBtnHandler("Main/ClanInfo/Manage/BtnClanDelete", "OnBtnClanDelete");
        SetDialogBtnHandler("Main/ClanInfo/BtnClanWallBoard", "OnBtnClanWallBoard");
        SetDialogBtnHandler("Main/ClanInfo/BtnClanLogin", "OnBtnClanLogin");
        SetDialogBtnHandler("Main/ClanInfo/BtnClanShop", "OnBtnClanShop");
        SetDialogBtnHandler("Main/ClanInfo/BtnClanCoinDonation", "OnBtnClanCoinDonation");
        SetDialogBtnHandler("Main/ClanInfo/BtnClanBuffShop", "OnBtnClanBuffShop");
        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
    }

    /// <summary>
    /// Runs every fixed update. As soon as the clan season check fails, the player sees a toast and
    /// every dialog is closed, this one included.
    /// </summary>
    protected override void OnDialogFixedUpdate()
    {
        if (GameDataManager.instance.CheckClanSeason(false, false) == false)
        {
            Toast.Show(StringTable.Get("ustr.clan.season.end"));
            ClearAndAllDialogClose();
        }
    }

    /// <summary>
    /// Refresh runs first, so the data is current before the cover is shown or hidden.
    /// </summary>
    protected override void OnDialogRefresh()
    {
        Refresh();

        NGUITools.SetActive(mClanCover.gameObject, mIsShowCover);
        mIsShowCover = false;

        // When the cover closes, the popups are checked in order: a pending rejoin reward wins and
        // stops the chain. Otherwise the login bonus opens if the player has not attended yet, or
        // the wall board opens at most once per day. The day is judged against the stored
        // LastClanWallBoardShowDate.
        mClanCover.SetOnCloseCover = () =>
        {
			if (CheckRejoinReward() == true)
				return;
            
            bool isAttendance = UserDataManager.instance.ClanMyMember.is_attendance;            

            if (isAttendance == false)
            {
                var dlg = Dialog.Create<DlgClan_LoginBonus>();
                // Stores the time the login bonus was shown in settings, in server UTC.
                SettingDataManager.instance.LastClanLoginBonusShowDate = GameTime.ServerUtcNow;
            }
            else
            {
                var lastShowDate = SettingDataManager.instance.LastClanWallBoardShowDate;
                if (GameTime.IsToday(lastShowDate) == false)
                {           
                    var dlg = Dialog.Create<DlgClanMain_WallBoard>();
                    SettingDataManager.instance.LastClanWallBoardShowDate = GameTime.ServerUtcNow;
                }
            }
        };        
    }

    public void SetData()
    {
    }

    /// <summary>
    /// Full reload. It takes the clan record, looks up its emblem and copies the three texts into
    /// their inputs, which overwrites any unsaved typing. It then updates the emblem sprite, the
    /// apply badge, the counters and the member list.
    /// </summary>
    private void Refresh()
    {
        mMsgClan = UserDataManager.instance.Clan;
        mClanEmblem = GameDataManager.instance.GetClanEmblem(mMsgClan.emblem_id);

        mInputDesc.value = mMsgClan.desc;
        mInputMessage.value = mMsgClan.comment;
        mInputNotice.value = mMsgClan.chatting_notice;

        RefreshClanEmblem();
        RefreshBadge();
        UpdateMemberInfo();
        UpdateClanMemberList();
    }

    private void RefreshClanMessageWrite()
    {
        if (UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_MASTER &&
            UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_VICE_MASTER)
        {
        }
}

    private void RefreshClanEmblem()
    {
        mSpEmblem.spriteName = mClanEmblem.icon;
    }

    /// <summary>
    /// The badge number is the size of the cached apply list. With zero applicants the badge is
    /// hidden rather than showing "0".
    /// </summary>
    private void RefreshBadge()
    {
        var applyCount = ClanDataManager.instance.ApplyUserList.Count;
        if (applyCount == 0)
        {
            mTextBadgeApplyList.Hide();
            return;
        }

        mTextBadgeApplyList.SetData(applyCount.ToString());
        mTextBadgeApplyList.Show();
    }

    private void UpdateMemberInfo()
    {
        // A missing member-max setting falls back to 30. The apprentice-max setting is read
        // without that fallback.
        var memberMaxSetting = GameDataManager.GetSetting("clan.member.max", true);
        var memberMax = (memberMaxSetting == null) ? 30 : memberMaxSetting.v_int;

        var memberApprenticeMax = GameDataManager.GetSetting("clan.member.apprentice.max").v_int;
        var clanApprenticeCount = UserDataManager.instance.Clan.apprentice_count;
        // Apprentices are counted separately, so the member counter shows everyone else. For
        // example, 25 members with 4 apprentices gives "21/30".
        var clanNormalMemberCount = UserDataManager.instance.ClanMemberList.Count - (int)clanApprenticeCount;

        mLblMemberCount.text = string.Format(MEMBER_COUNT_STRING, clanNormalMemberCount, memberMax);

        var viceMasters = UserDataManager.instance.GetClanViceMasterList();
        // The vice-master counter is the size of the current vice-master list against the
        // constant, for example "2/3".
        mLblViceMasterCount.text = string.Format(MEMBER_COUNT_STRING, viceMasters.Count, MAX_VICE_MASTER_COUNT);
        mLblApprenticeCount.text = string.Format(MEMBER_COUNT_STRING, clanApprenticeCount, memberApprenticeMax);
    }

    /// <summary>
    /// Rebuilds mMemberList, then lets the table view create or reuse cells for that many rows.
    /// Each cell is filled lazily through the callback.
    /// </summary>
    private void UpdateClanMemberList()
    {
        ConvertList(UserDataManager.instance.GetSortedClanMemberList(false));

        mITVList.InitOrRefresh(mMemberList.Count, (cellItem, index) =>
        {
            // Guards against cells asking for an index beyond a list that has shrunk since the
            // view was set up.
            if (index >= mMemberList.Count)
                return;

            DlgClanManageLobby_Members_Item.ClanMemberList info = mMemberList[index];
            var item = cellItem.Target.GetComponent<DlgClanManageLobby_Members_Item>();
            if (info == null || item == null)
                return;

            item.SetData(info);

            // Each row's action buttons are sent back into this dialog. Any action other than the
            // three listed is ignored.
            item.SetOnBtnSelect = (member, action) =>
            {
                if (action == DlgClanManageLobby_Members_Item.ButtonAction.PromoteViceMaster)
                {
                    OnPromoteViceMaster(member);
                }
                else if (action == DlgClanManageLobby_Members_Item.ButtonAction.KickMember)
                {
                    OnKickMember(member);
                }
                else if (action == DlgClanManageLobby_Members_Item.ButtonAction.MonsterViewer)
                {
                    OnMonsterViewer(member);
                }
            };
        });
        // Resets the scroll position after every rebuild, including the refreshes caused by
        // successful member actions.
        mITVList.ResetPosition();
    }

    /// <summary>
    /// Wraps each member in a row object, keeping the sort order. The list is created on first use
    /// and cleared after that. A null input returns early and leaves the previous rows in place.
    /// </summary>
    private void ConvertList(List<MsgUserClanMember> list)
    {
        if (list == null)
            return;

        if (mMemberList == null)
            mMemberList = new List<DlgClanManageLobby_Members_Item.ClanMemberList>();

        mMemberList.Clear();

        for (int i = 0; i < list.Count; i++)
        {
            int addIndex = mMemberList.Count;
            mMemberList.Add(new DlgClanManageLobby_Members_Item.ClanMemberList());

            mMemberList[addIndex].Member = list[i];
        }
    }

    /// <summary>
    /// Toggles a member's vice-master status. Local failures are passed to
    /// OnPacketRspChangeClanMemberGrade with an OK HTTP code and a failure Result, so they show the
    /// same toast as the matching server error.
    /// </summary>
    private void OnPromoteViceMaster(MsgUserClanMember member)
    {
        if (member == null)
            return;

        if (UserDataManager.instance.Clan == null)
            return;

        if (UserDataManager.instance.Clan.clan_id != member.clan_id)
        {
            OnPacketRspChangeClanMemberGrade(HttpResponseCode.OK, Result.CLAN_USER_NOT_EXIST, null);
            return;
        }

        if (UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_MASTER)
        {
            OnPacketRspChangeClanMemberGrade(HttpResponseCode.OK, Result.CLAN_ONLY_MASTER, null);
            return;
        }

        // A current vice master is demoted. Any other grade is appointed as vice master.
        ChangeClanMemberGradeType changeType = (member.member_grade == ClanMemberGrade.CMG_VICE_MASTER) ? ChangeClanMemberGradeType.WithdrawViceMaster : ChangeClanMemberGradeType.AppointViceMaster;

        if (changeType == ChangeClanMemberGradeType.AppointViceMaster)
        {
            var viceMasterCount = UserDataManager.instance.GetClanViceMasterList();
            // An appointment is blocked once three or more vice masters already exist. Demotion
            // never hits this limit.
            if (viceMasterCount.Count >= 3)
            {
                OnPacketRspChangeClanMemberGrade(HttpResponseCode.OK, Result.CLAN_VICE_MEMBER_FULL, null);
                return;
            }
        }

        // Only the appointment message is formatted with the member's name. The demotion message
        // is used as it is.
        string dlgMsg = (changeType == ChangeClanMemberGradeType.AppointViceMaster ? string.Format(StringTable.Get("ustr.clan.master.vice.appoint.desc"), member.user_data.name) : StringTable.Get("ustr.clan.vice.withdraw.desc"));

        DlgMessageBox dlg = DlgMessageBox.Create(dlgMsg, string.Empty);
        dlg.setOkButtonTitle(StringTable.Get("ustr.confirm")).SetOnDialogMsg = (msg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(msg))
            {
                // The request goes out only after the player confirms. Its result comes back in
                // OnPacketRspChangeClanMemberGrade.
                Client.instance.RequestChangeClanMemberGrade(member.user_data.user_id, changeType);
            }
        };
    }

    /// <summary>
    /// Kicks a member after confirmation. The same local checks as for promotion apply, except that
    /// vice masters may kick as well as the master.
    /// </summary>
    private void OnKickMember(MsgUserClanMember member)
    {
        if (member == null)
            return;

        if (UserDataManager.instance.Clan == null)
            return;

        if (UserDataManager.instance.Clan.clan_id != member.clan_id)
        {
            OnPacketRspKickClanMember(HttpResponseCode.OK, Result.CLAN_USER_NOT_EXIST, null);
            return;
        }

        if (UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_MASTER &&
            UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_VICE_MASTER)
        {
            OnPacketRspKickClanMember(HttpResponseCode.OK, Result.CLAN_ONLY_MASTER_OR_VICE, null);
            return;
        }

        var dlgMsg = string.Format(StringTable.Get("ustr.clan.ban.desc"), member.user_data.name);
        DlgMessageBox dlg = DlgMessageBox.Create(dlgMsg, StringTable.Get("ustr.clan.ban.desc.sub"), string.Empty);
        dlg.setOkButtonTitle(StringTable.Get("ustr.clan.ban")).SetOnDialogMsg = (msg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(msg))
            {
                Client.instance.RequestKickClanMember(member.user_data.user_id);
            }
        };
    }

    /// <summary>
    /// Shows the member's representative monster. If a cached copy exists it opens the 3D info
    /// dialog at once; otherwise it asks the server for the monster's detail.
    /// </summary>
    private void OnMonsterViewer(MsgUserClanMember member)
    {
        if (member == null)
            return;

        MsgUserMonster msgUserMonster = UserDataManager.instance.GetFriendUserMonster(member.user_data.user_id, member.user_data.representative_monster_id);
        if (msgUserMonster != null)
        {
            var dlg = Dialog.Create<DlgMonster3DInfo>();
            dlg.IsUserMonter = true;
            dlg.UserMonster = msgUserMonster;
            dlg.Refresh();
            return;
        }
        Client.instance.RequestUserMonsterDetailInfo(member.user_data.user_id, member.user_data.representative_monster_id);
    }


    /// <summary>
    /// Returns true after opening the rejoin reward dialog, so the cover-close chain stops there.
    /// </summary>
    private bool CheckRejoinReward()
    {
        if (UserDataManager.instance.HasClanRejoinReward())
        {
            var dlg = Dialog.Create<DlgClan_Apprentice_Rejoin_Reward>();
            dlg.SetData(DlgClan_Apprentice_Rejoin_Reward.Type.Request);
            return true;
        }

        return false;
    }

    private void OnBtnEmblemChange()
    {
        var dlg = Dialog.Create<DlgClan_Emblem>();
        dlg.SetOnDialogPreRefresh = () =>
        {
            dlg.SetData(mClanEmblem, DlgClan_Emblem.DialogType.DT_Manage);
        };
    }

    /// <summary>
    /// A vice master is refused with a toast. For any other grade the button toggles focus on the
    /// description input.
    /// </summary>
    private void OnBtnDescWrite()
    {
        if (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_VICE_MASTER)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.only.by.master"));
            return;
        }

        mInputDesc.isSelected = !mInputDesc.isSelected;
    }
    /// <summary>
    /// Trims the text, then requires a measured length from 20 up to the input's character limit.
    /// Rejected text is replaced by the last saved description.
    /// </summary>
    private void OnBtnDescWriteSubmit()
    {
        var strTrim = mInputDesc.value.Trim();
        if (StringTable.instance.GetCloverLength(strTrim) < 20 ||
            StringTable.instance.GetCloverLength(strTrim) > mInputDesc.characterLimit)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.set.desc.restriction"));
            mInputDesc.value = mMsgClan.desc;
            return;
        }

        // Forbidden words are replaced before sending, so the field shows exactly what the server
        // receives.
        mInputDesc.value = StringTable.instance.ReplaceForbidden(strTrim);
        mInputDesc.label.ShrinkContentWithHeight(CLAN_DESC_HEIGHT);

        // Each text submit fills only its own slot and passes 0 and empty strings for the rest.
        // The description goes in the second argument.
        Client.instance.RequestChangeClanData(
            0,
            mInputDesc.value,
            string.Empty,
            string.Empty);
    }

	private void OnBtnDescWriteModify()
	{
        mInputDesc.label.ShrinkContentWithHeight(CLAN_DESC_HEIGHT);
	}

    private void OnBtnMessageWrite()
    {
        if (CheckClanGrade() == false)
            return;

        if (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_VICE_MASTER)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.only.by.master"));
            return;
        }

        mInputMessage.isSelected = !mInputMessage.isSelected;
    }

    /// <summary>
    /// The message needs a measured length from 2 up to the character limit. On failure it goes
    /// back to mMsgClan.comment.
    /// </summary>
    private void OnBtnMessageWriteSubmit()
    {
        if (CheckClanGrade() == false)
            return;

        var strTrim = mInputMessage.value.Trim();

        if (StringTable.instance.GetCloverLength(strTrim) < 2 ||
            StringTable.instance.GetCloverLength(strTrim) > mInputMessage.characterLimit)
        {
            Toast.Show(StringTable.Get("ustr.err.selfdesc.restrictlength"));
            mInputMessage.value = mMsgClan.comment;
            return;
        }

        mInputMessage.value = StringTable.instance.ReplaceForbidden(strTrim);
        Client.instance.RequestChangeClanData(
            0,
            string.Empty,
            mInputMessage.value,
            string.Empty);
    }

    /// <summary>
    /// The handover dialog is filled through its pre-refresh callback, so SetData runs before its
    /// first display.
    /// </summary>
    private void OnBtnMasterHandover()
    {
        var dlg = Dialog.Create<DlgClanManage_MasterHandover>();
        dlg.SetOnDialogPreRefresh = () =>
        {
            dlg.SetData();
        };
    }

    /// <summary>
    /// The master cannot withdraw.
    /// </summary>
    private void OnBtnClanWithdrawal()
    {
        if (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_MASTER)
            return;

        // A clan counts as in clan-versus-clan play when the player has a CVC member record. In
        // that case leaving is reserved instead of done at once.
        bool isGvGClan = (UserDataManager.instance.UserClanMyCVCMember != null);

        // 클랜점령전 클랜
        if (isGvGClan == true)
        {
            // The confirm button flips the reservation: an existing reservation is cancelled by
            // sending false, and a new one is made by sending true.
            var isOnReserved = UserDataManager.instance.ClanMyMember.is_withdraw_reserved;

            var msgKey = (isOnReserved == true) ? "ustr.clan.withdrawal.reserv.cancel.notice" : "ustr.clan.withdrawal.reserv.notice";
            var okBtnMsgKey = (isOnReserved == true) ? "ustr.clan.withdrawal.reserv.cancel" : "ustr.clan.withdrawal.reserv.btn";
            var cancelBtnMsgKey = (isOnReserved == true) ? "str.emb.btn.no" : "ustr.setting.user.info.reset.retrieve.btn";
            var dlg = DlgMessageBox.Create(StringTable.Get(msgKey), DlgMessageBox.MsgBoxType.YesNo)
                    .setOkButtonTitle(StringTable.Get(okBtnMsgKey))
                    .setCancelButtonTitle(StringTable.Get(cancelBtnMsgKey));
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(dlgMsg) == true)
                {
                    Client.instance.ReqWithdrawClanReservation(!isOnReserved);
                }
            };
        }
        else
        {
            var dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.withdrawal.desc"), StringTable.Get("ustr.clan.withdrawal.desc.sub"), string.Empty, DlgMessageBox.MsgBoxType.YesNo)
                                   .setOkButtonTitle(StringTable.Get("ustr.clan.withdrawal"))
                                   .setCancelButtonTitle(StringTable.Get("ustr.setting.user.info.reset.retrieve.btn"));
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(dlgMsg) == true)
                {
                    Client.instance.RequestUnregClan();
                }
            };
        }
    }

    /// <summary>
    /// Only a vice master fails this check. It clears focus on all three inputs and shows the
    /// master-only toast. Lower grades pass here and are held back by the controls disabled in
    /// OnDialogInit.
    /// </summary>
    private bool CheckClanGrade()
    {
        if (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_VICE_MASTER)
        {
            mInputDesc.isSelected = mInputMessage.isSelected = mInputNotice.isSelected = false;
            Toast.Show(StringTable.Get("ustr.clan.manage.only.by.master"));
            return false;
        }
        return true;
    }

    private void OnBtnNoticeWrite()
    {
        if (UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_VICE_MASTER)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.only.by.master"));
            return;
        }

        mInputNotice.isSelected = !mInputNotice.isSelected;
    }

    /// <summary>
    /// Same flow as the message submit, but for the chat notice. It uses the fourth argument of the
    /// change request and reverts to chatting_notice on failure.
    /// </summary>
    private void OnBtnNoticeWriteSubmit()
    {
        if (CheckClanGrade() == false)
            return;

        var strTrim = mInputNotice.value.Trim();
        if (StringTable.instance.GetCloverLength(strTrim) < 2 ||
            StringTable.instance.GetCloverLength(strTrim) > mInputNotice.characterLimit)
        {
            mInputNotice.value = mMsgClan.chatting_notice;
            Toast.Show(StringTable.Get("ustr.err.clanchat.restrictlength"));
            return;
        }

        mInputNotice.value = StringTable.instance.ReplaceForbidden(strTrim);
        Client.instance.RequestChangeClanData(
            0,
            string.Empty,
            string.Empty,
            mInputNotice.value);
    }

    /// <summary>
    /// Dissolving is master-only and allowed only when the member list holds one entry or fewer,
    /// meaning the master is alone.
    /// </summary>
    private void OnBtnClanDelete()
    {
        if (UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_MASTER)
        {
            return;
        }

        // 클랜에 길드원이 2명이상인 경우에는 클랜 해체 못 함.
        if (UserDataManager.instance.ClanMemberList.Count > 1)
        {
            Toast.Show(StringTable.Get("ustr.clan.delete.info"));
            return;
        }

        var dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.delete.desc"), StringTable.Get("ustr.clan.delete.desc.sub"), string.Empty, DlgMessageBox.MsgBoxType.YesNo)
                               .setOkButtonTitle(StringTable.Get("ustr.clan.delete"))
                               .setCancelButtonTitle(StringTable.Get("ustr.cancel"));
        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg) == true)
            {
                Client.instance.RequestDestroyClan();
            }
        };
    }

    /// <summary>
    /// Banned players return without opening anything. Managers also request fresh apply and scout
    /// lists. The dialog opens either way, and the badge is recounted when it closes.
    /// </summary>
    private void OnBtnManage()
    {
        if (DlgClanMain.CheckClanBanned(false) == true)
            return;

        if (UserDataManager.instance.IsClanManager())
        {
            Client.instance.RequestClanApplyList(UserDataManager.instance.Clan.clan_id);
            Client.instance.RequestClanScoutList(UserDataManager.instance.Clan.clan_id);
        }

        var dlg = Dialog.Create<DlgClanManage_ApplyList>();
        dlg.SetOnDialogPreRefresh = () =>
        {
            dlg.SetData(DlgClanManage_ApplyList.PanelType.Normal);
        };

        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (dlgMsg == DlgMsgClose)
            {
                RefreshBadge();
            }
        };
    }

    private void OnBtnClanWallBoard()
    {
        var dlg = Dialog.Create<DlgClanMain_WallBoard>();
    }

    private void OnBtnClanLogin()
    {
        var dlg = Dialog.Create<DlgClan_LoginBonus>();
    }

    private void OnBtnClanShop()
    {
        if (DlgClanMain.CheckClanBanned(false) == true)
            return;

        var dlg = Dialog.Create<DlgClanLobby>();
        dlg.SetOnDialogPreRefresh = () =>
        {
        };
        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (dlgMsg == DlgMsgClose)
            {
            }
        };
    }
    /// <summary>
    /// Donations can change clan data, so the whole screen reloads when the shop closes. The buff
    /// shop below uses the same pattern.
    /// </summary>
    private void OnBtnClanCoinDonation()
    {
        DlgClanShop dlg = Dialog.Create<DlgClanShop>(true);
        dlg.SelectedPanelType = DlgClanShop.PanelType.ClanCoin;
        dlg.SetOnDialogMsg = (msg) =>
        {
            if (msg == DlgMsgClose)
            {
                Refresh();
            }
        };
    }
    private void OnBtnClanBuffShop()
    {
        DlgClanShop dlg = Dialog.Create<DlgClanShop>(true);
        dlg.SelectedPanelType = DlgClanShop.PanelType.ClanBuff;
        dlg.SetOnDialogMsg = (msg) =>
        {
            if (msg == DlgMsgClose)
            {
                Refresh();
            }
        };
    }

    /// <summary>
    /// Bitwise-ORs the value into mStatus.
    /// </summary>
    private void AddStat(MemberStat _add)
    {
        mStatus |= _add;
    }

    #region OnPacketsFn

    /// <summary>
    /// A successful apply-list response reloads the whole screen, which also updates the badge
    /// count.
    /// </summary>
    public void OnPacketRspClanApplyList(HttpResponseCode httpCode, Result resCode, RspClanApplyList rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            Refresh();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Handles both server replies and the local failures from OnPromoteViceMaster. A success
    /// reloads the screen and adds NEED_TO_SET_DIRTY to mStatus. Every other result maps to a toast
    /// or, when no branch matches, the common error dialog.
    /// </summary>
    public void OnPacketRspChangeClanMemberGrade(HttpResponseCode httpCode, Result resCode, RspChangeClanMemberGrade rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            Refresh();
            AddStat(MemberStat.NEED_TO_SET_DIRTY);
        }
        else if(resCode == Result.CLAN_ONLY_MASTER)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.only.by.master"));
        }
        else if (Result.CLAN_ONLY_ONETIME_ONE_MEMBER == resCode || Result.CLAN_USER_NOT_EXIST == resCode ||
            Result.CLAN_APPRENTICE_USING == resCode || Result.CLAN_APPLY_REWARD_NOT_EXIST == resCode)
        {
            Toast.Show(StringTable.Get("ustr.clan.inavailable.member"));
        }
        else if (resCode == Result.CLAN_VICE_MEMBER_FULL)
        {
            Toast.Show(StringTable.Get("ustr.clan.master.vice.appoint.full"));
        }
        else if (Result.USER_BANNED_BY_GM == resCode)
        {
            Toast.Show(StringTable.Get("ustr.err.user.banned"));
        }
        else if (resCode == Result.TABLE_KEY_NOT_FOUND)
        {
            Toast.Show(StringTable.Get(""));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    #region 추방

    /// <summary>
    /// Same pattern for kicks. The local checks in OnKickMember reuse the member-missing and
    /// master-or-vice codes.
    /// </summary>
    public void OnPacketRspKickClanMember(HttpResponseCode httpCode, Result resCode, RspKickClanMember rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            Refresh();
        }
        else if (Result.CLAN_USER_NOT_EXIST == resCode || Result.CLAN_APPLY_REWARD_NOT_EXIST == resCode)
        {
            Toast.Show(StringTable.Get("ustr.clan.inavailable.member"));
        }
        else if (resCode == Result.CLAN_ONLY_MASTER_OR_VICE)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.only.by.master"));
        }
        else if (resCode == Result.TABLE_KEY_NOT_FOUND)
        {
            Toast.Show(StringTable.Get(""));
        }
        else if (resCode == Result.USER_BANNED_CLAN_VS_RESERVE)
        {
            Toast.Show(StringTable.Get("ustr.clan.vs.cannotprocess"));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    #endregion

    /// <summary>
    /// A successful save reloads the inputs from the clan record and confirms with a toast. Each
    /// length or name error has its own toast.
    /// </summary>
    public void OnPacketRspChangeClanData(HttpResponseCode httpCode, Result resCode, RspChangeClanData rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            SetData();

            Refresh();
            Toast.Show(StringTable.Get("str.clan.msg.saved"));
        }
        else if (resCode == Result.CLAN_ANOUNCE_RESTRICT_LENGTH)
        {
            Toast.Show(StringTable.Get("ustr.err.clanchat.restrictlength"));
        }
        else if (resCode == Result.CLAN_DESC_RESTRICT_LENGTH)
        {
            Toast.Show(StringTable.Get("ustr.err.selfdesc.restrictlength"));
        }
        else if (resCode == Result.CLAN_COMMENT_RESTRICT_LENGTH)
        {
            Toast.Show(StringTable.Get("ustr.clan.manage.set.desc.restriction"));
        }
        else if (resCode == Result.FORBIDDEN_NAME || resCode == Result.NAME_NOT_ALLOWED || resCode == Result.MORE_NAME_AFTER_TOLERANCE)
        {
            Toast.Show(StringTable.Get("ustr.err.name.forbidden"));            
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Once the clan is dissolved, the dialog closes through the same handler as the close button.
    /// </summary>
    public void OnPacketRspDestroyClan(HttpResponseCode httpCode, Result resCode, RspDestroyClan rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            OnBtnClose();
        }
        else if (resCode == Result.CLAN_DESTROY_BANNED_CLAN_VS_RESERVE)
        {
            Toast.Show(StringTable.Get("ustr.clan.vs.cannotprocess"));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Withdrawal success closes the dialog the same way. A season-end code and a clan-versus
    /// reservation block each get a toast.
    /// </summary>
    public void OnPacketRspUnregClan(HttpResponseCode httpCode, Result resCode, RspUnregClan rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            OnBtnClose();
        }
        else if (Result.CLAN_GVC_SEASON_END == resCode)
        {
            Toast.Show(StringTable.Get("ustr.clan.season.end"));
        }
        else if (resCode == Result.USER_BANNED_CLAN_VS_RESERVE)
        {
            Toast.Show(StringTable.Get("ustr.clan.vs.cannotprocess"));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Reloads only when an applicant was accepted, because only then does the member list change.
    /// A rejection or a failed response changes nothing here.
    /// </summary>
    public void OnPacketRspResponseClanApply(HttpResponseCode httpCode, Result resCode, RspResponseClanApply rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) && rsp.accept == true)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Ignored when the dialog's object is inactive or the response is null. On success only the
    /// top control is redrawn.
    /// </summary>
    public void OnPacketRspGetClanEmblem(HttpResponseCode httpCode, Result resCode, RspGetClanEmblem rsp)
    {
        if (this.gameObject.activeSelf == false || rsp == null)
            return;

        if (Check.IsRspOk(httpCode, resCode))
        {
            mPanelTopControl.RefreshAll();
        }
    }
    #endregion
}
