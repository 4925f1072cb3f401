/*
 * Shows the clan's clan-versus-clan battle records in two tabs, attack and defence, using an
 * infinite table view. Showing the dialog or switching tabs goes through ReqGetCVCHistory. If that
 * tab's expiry time has passed, it asks the server again; otherwise it draws the cached
 * UserDataManager.CVCBattleHistories list at once. A successful server reply reaches
 * OnPacketRspGetCVCHistory, which redraws through Refresh and SelectType. mSelectedType is the
 * shared state that picks the list, the description text and the cell delegate, and a battle-slot
 * reply opens the detail dialog for the matching defence record.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using Clover;
using TelnezoRpg;

////////////////////////////////////////////
//  길드전 출전 기록 다이얼로그
////////////////////////////////////////////

public class DlgClanVersus_History : Dialog
{
    // 리소스 경로
    public static string Path = "UI/Clan/Versus/DlgClanVersus_History";

    // Private Field
    //----------------------------------------------
    private CVCHistoryType mSelectedType;               // 현재 선택된 타입

    /// <summary>
    /// Maps each tab type to its "Select" highlight object, so SetTabSelected can switch on exactly
    /// the one that matches the current type.
    /// </summary>
    private Dictionary<CVCHistoryType, GameObject> mDicTab
        = new Dictionary<CVCHistoryType, GameObject>(); // 종류 버튼
    /// <summary>
    /// Maps a button GameObject name ("BtnAttack", "BtnDefence") to its tab type; OnBtnTabClick
    /// indexes this map with the clicked object's name, and an indexer lookup of a name not added
    /// in InitDic throws KeyNotFoundException.
    /// </summary>
    private Dictionary<string, CVCHistoryType> mDicBtn
        = new Dictionary<string, CVCHistoryType>();    // 버튼 찾기용
    
    private Transform mTrClanInfo;                      // 길드 정보
    private UILabel mLblDesc;                           // 설명 문구
    private UILabel mLblClanName;                       // 길드 이름
    private UILabel mLblEmpty;                          // 비어 있음 라벨
    private UISprite mSpClanEmblem;                     // 길드 엠블렘
    private UIInfiniteTableView mITVList;               // 출전 기록 리스트

    /// <summary>
    /// Cell fill callbacks for the table, one per tab; SelectSubPanel passes the one matching the
    /// current tab to the table together with that tab's row count.
    /// </summary>
    private UIInfiniteTableView.ChangeIndexDelegate mDeleChangeIndexAttack;
    private UIInfiniteTableView.ChangeIndexDelegate mDeleChangeIndexDefence;

    
    
    //===========================================
    //      UI 초기화
    //===========================================

    /// <summary>
    /// [protected] [abstract] [override]
    /// 다이얼로그 초기화
    /// </summary>
    protected override void OnDialogInit()
    {
        // UI 리소스 가져오기
        SetDialogBtnHandler("Btns/BtnAttack", "OnBtnTabClick");
        // Both tab buttons share one handler, which tells them apart only by the clicked button's
        // GameObject name.
        SetDialogBtnHandler("Btns/BtnDefence", "OnBtnTabClick");
        SetDialogBtnHandler("Btns/BtnContribution", "OnBtnContribution");
        SetDialogBtnHandler("Btns/BtnClose", "OnBtnClose");

        mTrClanInfo = GetDialogChild("ClanInfo");
        mLblDesc = this.GetDialogChild("Contents/Desc").GetComponent<UILabel>();
        mLblClanName = this.GetDialogChild("ClanInfo/Txt").GetComponent<UILabel>();
        mSpClanEmblem = this.GetDialogChild("ClanInfo/Icon").GetComponent<UISprite>();
        mITVList = this.GetDialogChild("Contents/List/ScrollView").GetComponent<UIInfiniteTableView>();
        mLblEmpty = this.GetDialogChild("Contents/TxtEmpty").GetComponent<UILabel>();

        // Clan name and emblem are set once, at init, from the user's current clan, and are not
        // redrawn on tab changes.
        mLblClanName.text = UserDataManager.instance.Clan.name;
        mSpClanEmblem.spriteName = GameDataManager.instance.GetClanEmblem(UserDataManager.instance.Clan.emblem_id).icon;

        // Upper bound for cell indices accepted by both fill delegates; a negative index or one of
        // 100 or more returns without touching the cell.
        int tempMax = 100;
        mDeleChangeIndexAttack = delegate (UIInfiniteTableCellItem item, int index)
        {
            if (index < 0 || index >= tempMax)
            {
                return;
            }

            GameObject targetObj = item.Target;
            DlgClanVersus_History_Item itemUI = targetObj.GetComponent<DlgClanVersus_History_Item>();

            // The count check skips cells whose index lies past the end of the attack list, e.g.
            // index 7 with 5 records leaves that cell as it was.
            if (UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Attack].Count > index)
            {
                // Passes mSelectedType, which SelectSubPanel has set to Attack whenever this
                // delegate is installed, so the row lays itself out as an attack record.
                itemUI.SetData(mSelectedType, UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Attack][index]);
            }
        };

        mDeleChangeIndexDefence = delegate (UIInfiniteTableCellItem item, int index)
        {
            if (index < 0 || index >= tempMax)
            {
                return;
            }

            GameObject targetObj = item.Target;
            DlgClanVersus_History_Item itemUI = targetObj.GetComponent<DlgClanVersus_History_Item>();

            // Same guard as the attack delegate, but checked against the defence list.
            if (UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Defence].Count > index)
            {
                itemUI.SetData(mSelectedType, UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Defence][index]);
            }
        };

        // 딕셔너리 생성
        InitDic();

        // 타입 초기화
        mSelectedType = CVCHistoryType.Attack;

    }

    protected override void OnDialogShow()
    {
        // Every showing starts with the expiry check rather than drawing directly, so a stale
        // cached list is fetched again before it is shown.
        ReqGetCVCHistory();
    }

    /// <summary>
    /// 화면 갱신
    /// </summary>
    private void Refresh()
    {
        // Redraws whichever tab is currently selected, using the lists already stored in
        // UserDataManager.
        SelectType(mSelectedType);
    }

    /// <summary>
    /// Must run before any SelectType or tab click, since SetTabSelected iterates mDicTab and
    /// OnBtnTabClick reads mDicBtn.
    /// </summary>
    private void InitDic()
    {
        this.mDicBtn["BtnAttack"] = CVCHistoryType.Attack;
        this.mDicTab[CVCHistoryType.Attack] = GetDialogChild("Btns/BtnAttack/Select").gameObject;

        this.mDicBtn["BtnDefence"] = CVCHistoryType.Defence;
        this.mDicTab[CVCHistoryType.Defence] = GetDialogChild("Btns/BtnDefence/Select").gameObject;
    }

    //===========================================
    //      버튼. UI 관련
    //===========================================

    /// <summary>
    /// 기여도 버튼 클릭
    /// </summary>
    private void OnBtnContribution()
    {
        // 시즌 체크 필요
        if (!GameDataManager.instance.CheckClanSeason())
        {
            return;
        }

        // The information dialog is filled inside its pre-refresh callback, so SetData reads the
        // user data manager's clan lists when that dialog refreshes, not when this button is
        // clicked.
        DlgClan_Information dlg = Dialog.Create<DlgClan_Information>(false);
        dlg.SetOnDialogPreRefresh = delegate ()
        {
            dlg.SetData(UserDataManager.instance.Clan, UserDataManager.instance.ClanMemberList, UserDataManager.instance.UserClanCVCMemberList, DlgClan_Information.InformationType.IT_None, ClanMemberGrade.CMG_MEMBER, ClanBattleType.Cvc);
        };
    }

    /// <summary>
    /// 탭 클릭
    /// </summary>
    /// <param name="go"></param>
    private void OnBtnTabClick(GameObject go)
    {
        // 시즌 체크 필요
        if (!GameDataManager.instance.CheckClanSeason())
        {
            return;
        }

        CVCHistoryType tabType = mDicBtn[go.name];
        // Clicking the tab that is already active returns early, so no request or redraw happens.
        if (mSelectedType == tabType)
        {
            return;
        }
        // The new type is stored before the request, so ReqGetCVCHistory picks that tab's expiry
        // time and the later redraw shows the new tab.
        mSelectedType = tabType;
        ReqGetCVCHistory();
    }

    private void SelectType(CVCHistoryType pt)
    {
        SetTabSelected(pt);
        SelectSubPanel(pt);    
    }

    private void SetTabSelected(CVCHistoryType historyType)
    {
        foreach (KeyValuePair<CVCHistoryType, GameObject> kv in mDicTab)
        {
            // Only the highlight whose key equals the chosen type stays active; every other
            // highlight is turned off.
            kv.Value.SetActive(kv.Key == historyType);
        }
    }

    private void SelectSubPanel(CVCHistoryType pt)
    {
        this.mSelectedType = pt;

        bool isAttack = mSelectedType == CVCHistoryType.Attack;
        int rowCount = 0;
        UIInfiniteTableView.ChangeIndexDelegate chageDele = null;

        if (isAttack)
        {
            mLblDesc.text = StringTable.Get("ustr.clan.vs.offence.info");
            chageDele = mDeleChangeIndexAttack;
            rowCount = UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Attack].Count;
        }
        else
        {
            mLblDesc.text = StringTable.Get("ustr.clan.vs.defense.info");
            chageDele = mDeleChangeIndexDefence;
            rowCount = UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Defence].Count;
        }

        // 빈칸 여부
        if (mLblEmpty != null)
        {
            // The empty label is hidden first and shown again only when the chosen list has zero
            // records.
            NGUITools.SetActive(mLblEmpty.gameObject, false);
            if (rowCount == 0)
            {
                NGUITools.SetActive(mLblEmpty.gameObject, true);
            }
        }

        // Rebuilds the table with the chosen list's row count and fill delegate, then resets its
        // position, so a tab switch does not keep the other tab's scroll offset.
        mITVList.InitOrRefresh(rowCount, chageDele);
        mITVList.ResetPosition();
    }

    private void ReqGetCVCHistory()
    {
        // Each tab has its own expiry time. For example, if the attack expiry is earlier than now,
        // the attack list is requested and is drawn only after the reply arrives; otherwise the
        // cached list is drawn at once.
        DateTime expireTime = mSelectedType == CVCHistoryType.Attack ? SettingDataManager.instance.ExpireDateCVCHistoryAttack : SettingDataManager.instance.ExpireDateCVCHistoryDefence;

        if (expireTime < DateTime.Now)
        {
            Client.instance.RequestGetCVCHistory(mSelectedType);
        }
        else
        {
            SelectType(mSelectedType);
        }
    }

    /// <summary>
    /// 출전기록 조회
    /// </summary>
    /// <param name="httpCode"></param>
    /// <param name="resCode"></param>
    /// <param name="rsp"></param>
    public void OnPacketRspGetCVCHistory(HttpResponseCode httpCode, Result resCode, RspGetCVCHistory rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // The rsp object is not read here; the redraw takes its rows from the UserDataManager
            // history lists.
            Refresh();
        }
        else if (resCode == Result.ERR_CVC_SEASON_END)
        {
            // When the season has ended, confirming the message clears the stored enemy member and
            // forces a switch to the lobby scene.
            DlgMessageBox.Create(StringTable.Get("ustr.clan.season.end"), DlgMessageBox.MsgBoxType.Confirm)
                .SetOnDialogMsg = delegate (string dlgMsg)
                {
                    // 홈으로 이동시키기
                    BattleDataManager.instance.CVCEnemyMember = null;
                    SceneManager.forceSwitchScene("LobbyScene");
                };
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }


    /// <summary>
    /// 출전기록 방어전 상세 보기
    /// </summary>
    /// <param name="httpCode"></param>
    /// <param name="resCode"></param>
    /// <param name="rsp"></param>
    public void OnPacketRspCVCBattleUsedMonsterSlot(HttpResponseCode httpCode, Result resCode, RspCVCBattleUsedMonsterSlot rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // The record is looked up only in the defence list, matched by battle id; List.Find
            // returns null when no record matches.
            MsgCVCHistoryItem historyItem = UserDataManager.instance.CVCBattleHistories[CVCHistoryType.Defence].Find(x => x.battle_id == rsp.battle_id);
            DlgClanVersus_History_Detail dlg = Dialog.Create<DlgClanVersus_History_Detail>(false);
            // The detail dialog receives the history record together with both sides' monster
            // slots from the reply.
            dlg.SetData(historyItem, rsp.attacker_monster_slot, rsp.defender_monster_slot);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
