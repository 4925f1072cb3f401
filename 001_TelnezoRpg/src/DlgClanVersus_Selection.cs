/*
 * Lets a clan pick which members enter a clan-versus-clan battle. Init loads the bonus rows for
 * the current season (one per entry count) and the candidate list. The player then chooses one of
 * up to four entry counts, which clears any picks and unlocks auto-select. Tapping a row goes
 * through the row's OnBtnClick to the shared mDeleSelectionItem closure, which holds picks to the
 * chosen count in the mCVCApplyMembers set. That set is read by every row, the counter label and
 * submit. Submit sends the set's ids, and the packet handlers close the dialog, notify the parent
 * or reload candidates, depending on the result code.
 */
using Clover;
using Protocol;
using System.Collections.Generic;
using System.Linq;
using TelnezoRpg;
using UnityEngine;

public class DlgClanVersus_Selection : Dialog
{
    public static string Path = "UI/Clan/Versus/DlgClanVersus_Selection";

    public delegate void OnDeleUpdate();

    /// <summary>
    /// Number of entry-count buttons wired at init; UpdateCandidateCount hides the slots beyond the
    /// loaded bonus rows.
    /// </summary>
    const int MAX_CANDIDATE_COUNT = 4;
    /// <summary>
    /// Depth given to the dark panel while no entry count is chosen, so it draws over the member
    /// list.
    /// </summary>
    const int DARK_PANEL_DEPTH = 99;

    UILabel mLblBtnCount;
    UIPanel mPnDark;
    List<UILabel> mLblCandidateCnts;
    List<UISprite> mSpSelIcons;
    List<Transform> mTrCandidates = new List<Transform>();
    /// <summary>
    /// Index into both the count buttons and mCVCPhaseBonusPointList; -1 means no entry count is
    /// chosen yet, which blocks picking, auto-select and submit.
    /// </summary>
    int mCandidateCntIdx = -1;

    UIInfiniteTableView mITVClanMembers;
    DlgClanVersus_Selection_Item.DeleOnBtnClick mDeleSelectionItem;

    /// <summary>
    /// User ids of the picked members; a set, so adding the same id again still counts once.
    /// </summary>
    HashSet<ulong> mCVCApplyMembers = new HashSet<ulong>();
    /// <summary>
    /// Candidate rows shown in the list, sorted by SetCandidateMembers; a row's index + 1 becomes
    /// its rank badge.
    /// </summary>
    List<MsgCVCCandidateMember> mCVCCandidateMembers;
    /// <summary>
    /// Bonus rows deduplicated by member_count; position i backs count button i.
    /// </summary>
    List<MsgCVCPhaseBonusPoint> mCVCPhaseBonusPointList = new List<MsgCVCPhaseBonusPoint>();

    /// <summary>
    /// Optional callback, run before closing when the server reports that entry is no longer
    /// possible or was already made.
    /// </summary>
    public DlgClanVersus_Selection.OnDeleUpdate SetOnUpdateParent;

    protected override void OnDialogInit()
    {
        mCVCApplyMembers.Clear();

        mLblBtnCount = GetDialogChild("Bottom/BtnSubmit/TxtCount").GetComponent<UILabel>();
        mITVClanMembers = GetDialogChild("ClanMemberList/ScrollView").GetComponent<UIInfiniteTableView>();
        mPnDark = GetDialogChild("ClanMemberList/DarkPanel").GetComponent<UIPanel>();

        mLblCandidateCnts = new List<UILabel>();
        mSpSelIcons = new List<UISprite>();

        // 출전 후보 수
        Transform trSel = GetDialogChild("Bottom/CandidateCount");
        // Children are looked up as Sel-1 to Sel-4, so button i maps to handler OnBtnSel(i+1) and
        // to index i in the three parallel lists.
        for (int i = 0; i < MAX_CANDIDATE_COUNT; ++i)
        {
            string strSelIdx = "Sel-" + (i + 1);
            mTrCandidates.Add(trSel.Find(strSelIdx));
            mSpSelIcons.Add(mTrCandidates.Last().Find("Check/Icon").GetComponent<UISprite>());
            mLblCandidateCnts.Add(mTrCandidates.Last().Find("Txt").GetComponent<UILabel>());

            NGUITools.SetActive(mSpSelIcons.Last().gameObject, false);

            SetDialogBtnHandler("Bottom/CandidateCount/" + strSelIdx, "OnBtnSel" + (i + 1));
        }

        mCandidateCntIdx = -1;
        // Bonus rows must be loaded before the first refresh, since UpdateCandidateCount and
        // UpdateBtnState index them.
        GetCVCPhaseBonusPointList();

        SetCandidateMembers();

        // Auto-select stays disabled until SetCandidateCount applies an entry count.
        ActivateAutoSelect(false);

        // Shared by every row; returns false and changes nothing while no count is chosen. Picking
        // is refused at the limit, but unpicking always passes: with member_count 5 and 5 picked,
        // tapping an unchecked row only shows a toast, while tapping a checked one drops the count
        // to 4.
        mDeleSelectionItem = (DlgClanVersus_Selection_Item self) =>
        {
            // 배치한 기체 수 확인
            if (mCandidateCntIdx < 0 || mCandidateCntIdx >= mCVCPhaseBonusPointList.Count)
                return false;

            int member_count = (int)mCVCPhaseBonusPointList[mCandidateCntIdx].member_count;

            MsgClanSeason season = GameDataManager.instance.GetCurrentClanSeason();

            if (!self.Check && mCVCApplyMembers.Count >= member_count)
            {
                Toast.Show(StringTable.Get("ustr.clan.vs.master.select.full"), Toast.ToastTimeType.Normal);
                return true;
            }

            // 선택
            SetSelect(self.CVCCandidateMember.clan_member_data.user_data.user_id, !self.Check);

            // 선택버튼 상태 변경
            UpdateBtnState();

            // The row's own check flag is flipped last, after the set and the counter already hold
            // the new state.
            self.SetCheck(!self.Check);
            return true;
        };

        SetDialogBtnHandler("Bottom/CandidateCount/Auto", "OnBtnAutoSelect");
        SetDialogBtnHandler("Bottom/BtnSubmit", "OnBtnSubmit");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    /// <summary>
    /// Redraws the list rows, the counter label and the count buttons from the current fields; used
    /// on refresh and after candidates are reloaded.
    /// </summary>
    void Refresh()
    {
        UpdateClanMemberList();
        UpdateBtnState();
        UpdateCandidateCount();
    }

    // 전장 참가 기체별 보너스 포인트 리스트 가져오기
    void GetCVCPhaseBonusPointList()
    {
        List<MsgCVCPhaseBonusPoint> point_list = GameDataManager.instance.CVCPhaseBonusPoint;
        MsgClanSeason season = GameDataManager.instance.GetCurrentOrUpcomingSeason();
        HashSet<uint> member_counts = new HashSet<uint>();

        // A missing season maps to index 0, so only rows at 9999 or above, or rows naming season
        // 0, then pass.
        uint season_idx = season == null ? 0 : season.idx;

        mCVCPhaseBonusPointList.Clear();
        
        // Rows with max_cvc_season_idx of 9999 or more always pass; other rows pass only when they
        // name the current season.
        foreach (var point in point_list)
        {
            // 9999 특정시즌 외 항목은 무시
            if (point.max_cvc_season_idx < 9999
                && point.max_cvc_season_idx != season_idx)
                continue;

            // HashSet.Add returns false for a repeated member_count, so only the first passing row
            // for each count is kept, in source order. In season 3, rows (5, 9999) then (5, 3)
            // keep just the first.
            if (member_counts.Add(point.member_count))
            {
                mCVCPhaseBonusPointList.Add(point);
            }
        }
    }

    // 클랜원 리스트 갱신
    void UpdateClanMemberList()
    {
        // Rebuilds the rows for the candidate count; each row is filled on demand and gets its
        // check state from mCVCApplyMembers plus the shared click closure.
        mITVClanMembers.InitOrRefresh(mCVCCandidateMembers.Count, (item, index) =>
        {
            if (index < 0 || index >= mCVCCandidateMembers.Count)
                return;

            GameObject target = item.Target.gameObject;
            DlgClanVersus_Selection_Item clanMemberItem = target.GetComponent<DlgClanVersus_Selection_Item>();
            // index + 1 is the row's rank, which selects its grade badge.
            clanMemberItem.SetData(mCVCCandidateMembers[index], index + 1);
            clanMemberItem.SetCheck(IsSelected(mCVCCandidateMembers[index].clan_member_data.user_data.user_id));

            clanMemberItem.SetOnBtnClick = mDeleSelectionItem;
        }, null);
    }

    // CVC 후보멤버 설정
    void SetCandidateMembers()
    {
        // Sort works in place on the list the manager returns.
        mCVCCandidateMembers = ClanDataManager.instance.CVCCandidateMembers;

        // 마지막 아레나 포인트 순
        mCVCCandidateMembers.Sort(Utils.CompareCVCCandidateMemberByLastSeasonScore);
    }

    // 선택 버튼 갱신
    void UpdateBtnState()
    {
        MsgClanSeason season = GameDataManager.instance.GetCurrentClanSeason();

        // 필요한 카운트
        uint required_count = 0;
        // With no count chosen the requirement stays 0, so the label shows the picks over 0 in the
        // met colour.
        if (mCandidateCntIdx > -1
            && mCandidateCntIdx < mCVCPhaseBonusPointList.Count)
        {
            required_count = mCVCPhaseBonusPointList[mCandidateCntIdx].member_count;
        }

        // 현재 상태
        Color cnt_color = mCVCApplyMembers.Count >= required_count ? ColorHelper._19 : ColorHelper._21;
        string hex_color = ColorHelper.ColorToHex(cnt_color);

        mLblBtnCount.text = string.Format("[{0}]{1}[-]/{2}",
                                                    hex_color,
                                                    mCVCApplyMembers.Count.ToString(),
                                                    required_count.ToString());
    }

    // 완료
    void OnBtnSubmit()
    {
        // No count chosen gives an error toast.
        if (mCandidateCntIdx < 0 || mCandidateCntIdx >= MAX_CANDIDATE_COUNT)
        {
            Toast.Show(StringTable.Get("ustr.clan.vs.league.select.error"), Toast.ToastTimeType.Normal);
            return;
        }

        // A chosen slot that has no loaded bonus row returns without any message.
        if (mCandidateCntIdx < 0 || mCandidateCntIdx >= mCVCPhaseBonusPointList.Count)
        {
            return;
        }

        int required_count = (int)mCVCPhaseBonusPointList[mCandidateCntIdx].member_count;
        // Fewer picks than required opens a message box showing the required number.
        if (mCVCApplyMembers.Count < required_count)
        {
            DlgMessageBox.Create(string.Format(StringTable.Get("ustr.clan.vs.battle.start.apply.not.enough.member"), required_count));
            return;
        }

        // Ids are sent in HashSet enumeration order, not in list order.
        Client.instance.RequestApplyCVC(mCVCApplyMembers.ToList());
    }

    // 선택 하기
    void SwitchSelect(ulong id)
    {
        // Toggles: Add fails for an id that is already present, and that id is then removed.
        if (mCVCApplyMembers != null && !mCVCApplyMembers.Add(id))
        {
            mCVCApplyMembers.Remove(id);
        }
    }

    /// <summary>
    /// Adds or removes regardless of the current state; adding an id already present or removing an
    /// absent one changes nothing.
    /// </summary>
    void SetSelect(ulong id, bool bSelect)
    {
        if (mCVCApplyMembers != null)
        {
            if (bSelect)
            {
                mCVCApplyMembers.Add(id);
            }
            else
            {
                mCVCApplyMembers.Remove(id);
            }
        }
    }

    bool IsSelected(ulong id)
    {
        return mCVCApplyMembers != null && mCVCApplyMembers.Contains(id);
    }

    /// <summary>
    /// Rows are redrawn only when the set had entries; with an empty set there is no change to
    /// show.
    /// </summary>
    void ClearSelection()
    {
        if (mCVCApplyMembers != null && mCVCApplyMembers.Count > 0)
        {
            mCVCApplyMembers.Clear();

            // 클랜원 선택 초기화
            UpdateClanMemberList();
        }
    }

    // 후보
    void OnBtnSel1()
    {
        OnBtnSelCnt(0);
    }

    void OnBtnSel2()
    {
        OnBtnSelCnt(1);
    }

    void OnBtnSel3()
    {
        OnBtnSelCnt(2);
    }

    void OnBtnSel4()
    {
        OnBtnSelCnt(3);
    }

    /// <summary>
    /// Changing the count discards picks. With any picks, a yes/no box asks first and only a
    /// positive reply applies the new index; with no picks it applies at once.
    /// </summary>
    void OnBtnSelCnt(int index)
    {
        if (mCVCApplyMembers.Count > 0)
        {
            DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.leaugue.reset.alert"), DlgMessageBox.MsgBoxType.YesNo);
            if (dlg != null)
            {
                dlg.SetOnDialogMsg = (dlgMsg) =>
                {
                    if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                    {
                        SetCandidateCount(index);
                    }
                };
            }
        }
        else
        {
            SetCandidateCount(index);
        }
    }

    // 자동 선택
    public void OnBtnAutoSelect()
    {
        // Does nothing until a count is chosen.
        if (mCandidateCntIdx > -1)
        {
            uint candidate_cnt = 0;
            // An index past the loaded rows leaves candidate_cnt at 0, so the set is just cleared.
            if (mCandidateCntIdx > -1
                && mCandidateCntIdx < mCVCPhaseBonusPointList.Count)
            {
                candidate_cnt = mCVCPhaseBonusPointList[mCandidateCntIdx].member_count;
            }

            mCVCApplyMembers.Clear();

            int cnt = 0;
            int iter = 0;

            // Walks the candidates in their sorted order and takes the first candidate_cnt
            // pickable ones. With a count of 3 and pickable flags T,F,T,T,T it takes positions 0,
            // 2 and 3; with fewer pickable members it takes them all and stops at the end of the
            // list.
            while (cnt < candidate_cnt && iter < mCVCCandidateMembers.Count)
            {
                MsgCVCCandidateMember cvc_candidate_member = mCVCCandidateMembers[iter++];
                if (cvc_candidate_member.pickable)
                {
                    ++cnt;
                    mCVCApplyMembers.Add(cvc_candidate_member.clan_member_data.user_data.user_id);
                }
            }

            // 클랜원 선택 초기화
            UpdateClanMemberList();

            // 버튼 갱신
            UpdateBtnState();
        }
    }

    /// <summary>
    /// Tapping the current count again is ignored, so picks survive it. A new count clears picks,
    /// moves the check mark, updates the counter and enables auto-select.
    /// </summary>
    void SetCandidateCount(int index)
    {
        if (index > -1 && mCandidateCntIdx != index)
        {
            mCandidateCntIdx = index;

            ClearSelection();

            UpdateCandidateCount();
            UpdateBtnState();

            ActivateAutoSelect(true);
        }
    }

    /// <summary>
    /// Hides every check icon, relabels each slot that has a bonus row, and hides the slots past
    /// the row count.
    /// </summary>
    void UpdateCandidateCount()
    {
        // 리셋
        for (int i = 0; i < mSpSelIcons.Count; ++i)
        {
            NGUITools.SetActive(mSpSelIcons[i].gameObject, false);
        }

        for (int i = 0; i < mCVCPhaseBonusPointList.Count; ++i)
        {
            if (i < mLblCandidateCnts.Count)
            {
                // The label is the entry-count string filled with that row's member_count.
                mLblCandidateCnts[i].text = string.Format(StringTable.Get("ustr.clan.vs.entry.count"), mCVCPhaseBonusPointList[i].member_count);
            }
        }

        // 후보 수 비활성화
        for (int i = mCVCPhaseBonusPointList.Count; i < mTrCandidates.Count; ++i)
        {
            if (i < mTrCandidates.Count)
            {
                NGUITools.SetActive(mTrCandidates[i].gameObject, false);
            }
        }

        // 후보 수 활성화 처리
        if (mCandidateCntIdx > -1 && mCandidateCntIdx < MAX_CANDIDATE_COUNT)
        {
            // A chosen count shows its check icon and removes the dark panel; with no count, the
            // panel covers the member list at DARK_PANEL_DEPTH.
            NGUITools.SetActive(mSpSelIcons[mCandidateCntIdx].gameObject, true);
            NGUITools.SetActive(mPnDark.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(mPnDark.gameObject, true);
            mPnDark.depth = DARK_PANEL_DEPTH;
        }
    }

    /// <summary>
    /// Both the Active child and the button's enabled state follow b; the children are looked up on
    /// each call rather than cached.
    /// </summary>
    void ActivateAutoSelect(bool b)
    {
        Transform trActive = GetDialogChild("Bottom/CandidateCount/Auto/Active");
        UIButton btnAutoSelect = GetDialogChild("Bottom/CandidateCount/Auto").GetComponent<UIButton>();
        NGUITools.SetActive(trActive.gameObject, b);
        btnAutoSelect.isEnabled = b;
    }

    #region Packet

    public void OnPacketRspCVCDefenceSlotData(HttpResponseCode httpCode
        , Result resCode
        , RspCVCDefenceSlotData rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // List.Find yields null when no candidate has the slot's user id.
            MsgCVCCandidateMember member = mCVCCandidateMembers.Find(x => x.clan_member_data.user_data.user_id == rsp.defender_monster_slot.slot_info.user_id);

            DlgClanVersus_DefenseDeck dlg = Dialog.Create<DlgClanVersus_DefenseDeck>();
            // SetData runs from the deck dialog's pre-refresh hook rather than right after Create.
            dlg.SetOnDialogPreRefresh = () =>
            {
                dlg.SetData(DlgClanVersus_DefenseDeck.Type.OurTeamDisplay, member.clan_member_data.user_data, rsp.defender_monster_slot.slot_info, rsp.defender_monster_slot.cvc_message);
            };
        }
        else
        {
            // Other failures use the shared error dialog.
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    // 후보 선출을 요청 한다.
    public void OnPacketRspApplyCVC(HttpResponseCode httpCode
        , Result resCode
        , RspApplyCVC rsp)
    {
        // 요청을 처리 하였다.
        if (Check.IsRspOk(httpCode, resCode))
        {
            // Success closes this dialog after the toast.
            Toast.Show(StringTable.Get("ustr.clan.vs.select.ok"));
            OnBtnClose();
        }
        // ResultCode.CVC_NO_ENTRY = 909
        // ResultCode.CVC_CANDIDATE_SELECT_END = 867
        else if (resCode == Result.CVC_NO_ENTRY ||
                    resCode == Result.CVC_CANDIDATE_SELECT_END)
        {
            // Entry is no longer open: any reply to the box lets the parent update, then closes
            // this dialog.
            DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.battle.start.apply.inavailable.short"));
            if (dlg != null)
            {
                dlg.SetOnDialogMsg = (dlgMsg) =>
                {
                    // 부모 다이얼로그의 업데이트가 필요하면 요청한다.
                    if (SetOnUpdateParent != null)
                    {
                        SetOnUpdateParent();
                    }

                    OnBtnClose();
                };
            }
        }
        // ResultCode.CVC_ALREADY_ATTENDANCE_EXIST = 910
        else if (resCode == Result.CVC_ALREADY_ATTENDANCE_EXIST)
        {
            // Already entered: same notify-and-close path as the branch above.
            DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.already.apply"));
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                // 부모 다이얼로그의 업데이트가 필요하면 요청한다.
                if (SetOnUpdateParent != null)
                {
                    SetOnUpdateParent();
                }

                OnBtnClose();
            };
        }
        // ResultCode.NOT_ENOUGH_CVC_CANDIDATE_MEMBERS = 858
        else if (resCode == Result.NOT_ENOUGH_CVC_CANDIDATE_MEMBERS)
        {
            // On reply, candidates are reloaded and re-sorted and picks are cleared. The chosen
            // count stays, so the player can pick again without reopening.
            DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.master.select.fail.unavailable.member"));
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                SetCandidateMembers();
                mCVCApplyMembers.Clear();
                Refresh();
            };

        }
        else if (resCode == Result.CVC_NOT_ENOUGH_CANDIDATE_MEMBERS_COUNT)
        {
            // This code and the next only show a message; picks and the dialog are kept.
            DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.master.select.fail.unavailable.member"));
        }
        else if (resCode == Result.ALLIANCE_CVC_CANDIDATE_SELECT_BLOCKED_FOR_UPDATE)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.apply.battle.blocked.for.update"));
        }
        // 그외
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Shows a friend popup on success, and a toast for either of the two not-found codes.
    /// </summary>
    public void OnPacketRspFindFriend(HttpResponseCode httpCode, Result resCode, RspFindFriend rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) == true)
        {
            DlgCommonUI_FriendPopup dialog = Dialog.Create<DlgCommonUI_FriendPopup>();
            dialog.SetData(DlgCommonUI_FriendPopup.ItemType.Friend, rsp.friend);
        }
        else if (resCode == Result.NO_FIND_FRIEND)
        {
            Toast.Show(StringTable.Get("ustr.toast.no.found.friend"));
        }
        else if (resCode == Result.NO_FIND_FRIEND_UID)
        {
            Toast.Show(StringTable.Get("str.err.friend.unavailable.id"));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    #endregion
}

/// <summary>
/// One candidate row in the selection list. Awake caches the child widgets, so SetData must come
/// after it; SetData stores the candidate and rank and redraws everything. The row keeps its own
/// check flag, but the pick set lives in the parent dialog, which sets the flag through SetCheck
/// and receives taps through SetOnBtnClick.
/// </summary>
public class DlgClanVersus_Selection_Item : MonoBehaviour
{
    public delegate bool DeleOnBtnClick(DlgClanVersus_Selection_Item self);

    /// <summary>
    /// Badge backgrounds for ranks 1 to 3 and for every other rank; SPECIAL_GRADE is the last rank
    /// with its own badge.
    /// </summary>
    const string GRADE_1 = "icon_220";
    const string GRADE_2 = "icon_221";
    const string GRADE_3 = "icon_222";
    const string GRADE_ETC = "icon_219";
    const int SPECIAL_GRADE = 3;

    const string ICON_CLAN_MASTER = "icon_244";
    const string ICON_CLAN_OFFICER = "icon_245";
    const string ICON_CLAN_APPRENTICE = "icon_245_1";

    Transform mTrCheck;
    Transform mTrDark;

    UISprite mSpGradeBg;
    UISprite mSpThumbnail;
    UISprite mSpMark;
    UILabel mLblGrade;
    UILabel mLblName;
    UILabel mLblLevel;
    UISprite mSpArenaGradeIcon;

    int mGrade;
    bool mCheck;

    MsgCVCCandidateMember mCVCCandidateMember;

    /// <summary>
    /// The default handler does nothing, so a tap before the parent assigns its closure changes no
    /// state.
    /// </summary>
    public DeleOnBtnClick SetOnBtnClick = (self) => { return false; };

    public MsgCVCCandidateMember CVCCandidateMember { get { return mCVCCandidateMember; } }
    public bool Check { get { return mCheck; } }

    void Awake()
    {
        mTrCheck = transform.Find("Check/Icon");
        mTrDark = transform.Find("Dark");

        mSpThumbnail = transform.Find("Thumbnail").GetComponent<UISprite>();
        mSpGradeBg = transform.Find("Grade").GetComponent<UISprite>();
        mSpMark = transform.Find("Mark").GetComponent<UISprite>();

        mLblGrade = transform.Find("Grade/Txt").GetComponent<UILabel>();
        mLblName = transform.Find("TxtName").GetComponent<UILabel>();
        mLblLevel = transform.Find("TxtLevel").GetComponent<UILabel>();


        mSpArenaGradeIcon = transform.Find("ArenaGrade").GetComponent<UISprite>();


        this.SetBtnHandler("Thumbnail", "OnBtnThumbnail");
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    /// <summary>
    /// grade is the 1-based position in the sorted list.
    /// </summary>
    public void SetData(MsgCVCCandidateMember m, int grade)
    {
        mCVCCandidateMember = m;
        mGrade = grade;

        Refresh();
    }

    /// <summary>
    /// Only updates the icon; the parent's pick set must be changed separately.
    /// </summary>
    public void SetCheck(bool check)
    {
        mCheck = check;
        UpdateCheck();
    }

    void Refresh()
    {
        UpdateProfile();
        UpdateThumbnail();
        UpdateMark();
        UpdateGrade();
        UpdateCheck();
        UpdateDark();
        
        UpdateArenaGrade();
    }
    
    void UpdateProfile()
    {
        mLblLevel.text = StringTable.Get("ustr.present.level") + mCVCCandidateMember.clan_member_data.user_data.lev;
        mLblName.text = mCVCCandidateMember.clan_member_data.user_data.name;
    }

    void UpdateThumbnail()
    {
        MsgUserProfileData user_data = mCVCCandidateMember.clan_member_data.user_data;
        mSpThumbnail.spriteName = StringHelper.GetProfileIconName(user_data.user_profile_icon_uid
                                                                    , user_data.char_type
                                                                    , user_data.skin_type);
    }

    void UpdateMark()
    {
        string mark = string.Empty;

        ClanMemberGrade member_grade = mCVCCandidateMember.clan_member_data.member_grade;
        // Members of any other grade get an empty mark, which also hides the sprite.
        if (member_grade == ClanMemberGrade.CMG_MASTER)
            mark = ICON_CLAN_MASTER;
        else if (member_grade == ClanMemberGrade.CMG_VICE_MASTER)
            mark = ICON_CLAN_OFFICER;
        else if (member_grade == ClanMemberGrade.CMG_Apprentice)
            mark = ICON_CLAN_APPRENTICE;

        mSpMark.spriteName = mark;
        NGUITools.SetActive(mSpMark.gameObject, !string.IsNullOrEmpty(mark));
    }
    
    /// <summary>
    /// Ranks 1-3 get their own background with the number hidden. Any other rank gets GRADE_ETC and
    /// shows its number, e.g. rank 7 shows 7. The label text is written only in the else branch, so
    /// for the top three it keeps older text but stays hidden.
    /// </summary>
    void UpdateGrade()
    {
        if (mGrade == 1)
            mSpGradeBg.spriteName = GRADE_1;
        else if (mGrade == 2)
            mSpGradeBg.spriteName = GRADE_2;
        else if (mGrade == 3)
            mSpGradeBg.spriteName = GRADE_3;
        else
        {
            mSpGradeBg.spriteName = GRADE_ETC;
            mLblGrade.text = mGrade.ToString();
        }

        NGUITools.SetActive(mLblGrade.gameObject, (mGrade > SPECIAL_GRADE ? true : false));
    }

    void UpdateCheck()
    {
        NGUITools.SetActive(mTrCheck.gameObject, mCheck);
    }

    /// <summary>
    /// Members who are not pickable are shown darkened.
    /// </summary>
    void UpdateDark()
    {
        // 방어 부대를 등록해야 CVC 후보로 선출된다.
        NGUITools.SetActive(mTrDark.gameObject, !mCVCCandidateMember.pickable);
    }

    /// <summary>
    /// Requests this member's defence slot data; the null guard covers a tap before SetData.
    /// </summary>
    void OnBtnThumbnail()
    {
        if (mCVCCandidateMember == null) return;
        
        Client.instance.RequestCVCDefenceSlotData(mCVCCandidateMember.clan_member_data.user_data.user_id);
    }

    void UpdateArenaGrade()
    {
        // The icon comes from the arena grade that matches the member's last arena winning point.
        MsgArenaGrade grade_data = GameDataManager.instance.GetArenaGradeByWinningPoint(mCVCCandidateMember.last_arena_winning_point);
        mSpArenaGradeIcon.spriteName = grade_data.icon;
    }

    /// <summary>
    /// Taps on members who are not pickable stop here with a toast and never reach the parent's
    /// handler.
    /// </summary>
    void OnBtnClick()
    {
        // 방어 부대를 등록해야 선출된다.
        if (mCVCCandidateMember.pickable == false)
        {
            Toast.Show(StringTable.Get("ustr.clan.vs.defense.party.not.set"));
            return;
        }

        SetOnBtnClick(this);
    }
}
