/*
 * Drives the clan-versus battle preparation screen. The caller passes in the enemy member and that
 * member's slot layout through SetData. OnDialogShow then fills both players' profiles, the
 * enemy's two teams, the airship score line, and the player's own slot editor and monster list.
 * Pressing battle runs the StartBattle coroutine, which checks battle count, party, energy, season
 * and rune inventory in turn, may wait on confirmation boxes, and then lets StartCVCBattle send
 * the request. The server reply comes back through OnPacketRspBattleStart, which turns failure
 * codes into toasts or message boxes, some of which close the dialog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgClanVersus_ReadyToBattle : Dialog
{
    /// <summary>
    /// Full party size: StartBattle asks for confirmation when fewer than this many monsters are
    /// slotted.
    /// </summary>
    public const int SlotMonsterMaxCnt = 8;
	const int MAX_TICKET = 3;

    /// <summary>
    /// The player's own monster list and slot editor are created with the dialog and linked to each
    /// other in OnDialogShow; mUserMonsterSlot.MonsterSlot is what StartCVCBattle sends to the
    /// server.
    /// </summary>
    DlgClanVersus_ReadyToBattle_UserMonsterList mUserMonsterList = new DlgClanVersus_ReadyToBattle_UserMonsterList();
    DlgClanVersus_ReadyToBattle_UserMonsterSlot mUserMonsterSlot = new DlgClanVersus_ReadyToBattle_UserMonsterSlot();

    /// <summary>
    /// Prefab resource path, hiding the base Dialog.Path through the new modifier.
    /// </summary>
    public static new string Path = "UI/Clan/Versus/DlgClanVersus_ReadyToBattle";

    /// <summary>
    /// Set only through SetData; OnDialogShow and StartCVCBattle dereference it, so SetData has to
    /// run before the dialog is shown.
    /// </summary>
    public MsgUserCVCMember EnemyCvcMember { get; private set; }
    public MsgCVCMemberSlotInfo EnemyCVCMemberSlotInfo { get; private set; }

    protected override void OnDialogInit()
    {
        // Handlers are given by method name, so these strings have to match OnBtnClose,
        // OnBtnBattle and OnBtnEffectSetting.
        SetDialogBtnHandler("Top/BtnBack", "OnBtnClose");
        SetDialogBtnHandler("Bottom/Command/BtnBattle", "OnBtnBattle");
        SetDialogBtnHandler("Bottom/Command/BtnEffectSetting", "OnBtnEffectSetting");
    }

    protected override void PostDialogShow()
    {
        base.PostDialogShow();
    }

    protected override void OnDialogShow()
    {
        // Stays null when the Bottom scroll view is missing, which later skips wiring the monster
        // list to it.
        UIInfiniteTableView scrollViewTableView = null;
        if (GetDialogChild("Top") != null)
        {
            Transform trPanelTop = GetDialogChild("Top");
            if (trPanelTop.Find("PanelTopControl") != null)
            {
                Transform trPanelTopControl = trPanelTop.Find("PanelTopControl");
                PanelTopControl panelTopControl = trPanelTopControl.GetComponent<PanelTopControl>();
                if (panelTopControl != null)
                {
                    panelTopControl.SetData(PanelTopControl.WhereType.ClanPanel);
                }
            }
            Transform trTitle = trPanelTop.Find("Title");
            UILabel txtTitle = trTitle.GetComponent<UILabel>();
            txtTitle.text = StringTable.Get("ustr.clan.battle");            
        }

        if (GetDialogChild("Content") != null)
        {
            Transform trContent = GetDialogChild("Content");

            if(trContent.Find("VersusInfo") != null)
            {
                Transform trVersusInfo = trContent.Find("VersusInfo");
                DlgClanVersus_ReadyToBattle_UserInfo myUserInfo = trVersusInfo.Find("MyInfo").GetComponent<DlgClanVersus_ReadyToBattle_UserInfo>();
                // The player's side comes from UserDataManager's own user, CVC member and clan
                // records.
                myUserInfo.SetUserInfo(UserDataManager.instance.User.UserProfileIconUid, UserDataManager.instance.User.CharType, UserDataManager.instance.User.SkinType, UserDataManager.instance.User.Lev, UserDataManager.instance.User.Name, UserDataManager.instance.UserClanMyCVCMember.cvc_message, UserDataManager.instance.Clan.emblem_id, UserDataManager.instance.Clan.name);
                DlgClanVersus_ReadyToBattle_UserInfo enemyUserInfo = trVersusInfo.Find("EnemyInfo").GetComponent<DlgClanVersus_ReadyToBattle_UserInfo>();
                // The enemy's profile comes from the member passed to SetData, while the enemy
                // clan's emblem and name come from the enemy clan's phase history.
                enemyUserInfo.SetUserInfo(EnemyCvcMember.user_profile_icon_uid, EnemyCvcMember.char_type, EnemyCvcMember.skin_type,
                                          EnemyCvcMember.level, EnemyCvcMember.name, EnemyCvcMember.cvc_message,
                                          UserDataManager.instance.EnemyClanCVCPhaseHistory.emblem_id, UserDataManager.instance.EnemyClanCVCPhaseHistory.name);
            }

            if (trContent.Find("MiddlePanel/OurTeams") != null)
            {
                Transform trOurMonsterSlot = trContent.Find("MiddlePanel/OurTeams");
                // Gives the slot editor its UI root and the monster list it works with.
                mUserMonsterSlot.SetOurTeamRoot(trOurMonsterSlot, mUserMonsterList);
                mUserMonsterSlot.SetOnSlotMonsterCntChanged = () => { };
            }

            if (trContent.Find("MiddlePanel/EnemyTeams") != null)
            {
                Transform trOurMonsterSlot = trContent.Find("MiddlePanel/EnemyTeams");
                DlgClanVersus_ReadyToBattle_EnemyMonsterSlot enemyMonsterSlot = trOurMonsterSlot.GetComponent<DlgClanVersus_ReadyToBattle_EnemyMonsterSlot>();
                // Fills the enemy's read-only team display from the slot info passed to SetData.
                enemyMonsterSlot.SetData(EnemyCVCMemberSlotInfo);
            }
        }

        if (GetDialogChild("Bottom") != null)
        {
            Transform trBottom = GetDialogChild("Bottom");

            if (trBottom.Find("UserMonsterList/ScrollView") != null)
            {
                Transform monsterScrollView = trBottom.Find("UserMonsterList/ScrollView");
                scrollViewTableView = monsterScrollView.GetComponent<UIInfiniteTableView>();
            }

            if (trBottom.Find("Command/AirShipBonus") != null)
            {
                Transform trAirshipBonus = trBottom.Find("Command/AirShipBonus");
                string score;
                uint airshipBuffPer = 0;

                // Integer division drops the remainder, so a ship_score of 1250 shows as 12.
                uint shipScore = UserDataManager.instance.UserClanCVCPhaseHistory.ship_score / 100;

                // 기본 획득 에어십 점수 + 에어십효과
                MsgUserCVCMember myCvcMember = UserDataManager.instance.UserClanMyCVCMember;
                // Without a CVC member record the buff stays 0 and only the base score is shown.
                if(myCvcMember != null)
                {
                    float shipBuff = GameDataManager.instance.GetUserShipCVCBuffByUid(myCvcMember.ship_uid);
                    // The buff fraction becomes a rounded percentage: 0.15 gives 15, so with the
                    // score above the text becomes 12(+15).
                    airshipBuffPer = (uint)Mathf.RoundToInt(shipBuff * 100.0f);
                }

                if(airshipBuffPer > 0)
                {
                    score = string.Format("{0}(+{1})", shipScore.ToString("D"), airshipBuffPer.ToString("D"));
                }
                else
                {
                    score = shipScore.ToString("D");
                }
                
                // The localized format string receives the combined score text as its first
                // argument.
                string shipScoreText = string.Format(StringTable.Get("ustr.clan.vs.ship.buff.info"), score);

                UILabel lblDesc = trAirshipBonus.Find("Title").GetComponent<UILabel>();
                lblDesc.text = shipScoreText;
            }
        }
        
        if (scrollViewTableView != null)
        {
            // Wired only when the scroll view was found; the list is given the slot editor as its
            // partner.
            mUserMonsterList.SetScrollView(scrollViewTableView, mUserMonsterSlot);
        }

        if (mUserMonsterSlot != null)
        {
            // Loads the saved slot last, after the slot root and the list have both been
            // connected.
            mUserMonsterSlot.LoadUserMonsterSlot();
        }
    }

    /// <summary>
    /// Only stores the two values; OnDialogShow renders them and StartCVCBattle uses them, so call
    /// this before showing the dialog.
    /// </summary>
    public void SetData(MsgUserCVCMember enemyCvcMember, MsgCVCMemberSlotInfo enemyCvcMemberSlotInfo)
    {
        EnemyCvcMember = enemyCvcMember;
        EnemyCVCMemberSlotInfo = enemyCvcMemberSlotInfo;
    }

    /// <summary>
    /// Energy gate: reads the cost from the clan.battle.vs.energy.cost setting and shows the common
    /// not-enough-energy error when the user's Energy is below it. Returns true only when the
    /// battle may proceed.
    /// </summary>
    bool CheckWing()
    {
        MsgSetting energy = GameDataManager.GetSetting("clan.battle.vs.energy.cost", false);
        uint useEnerygy = (uint)energy.v_int;

        if (UserDataManager.instance.User.Energy < useEnerygy)
        {
            Utils.ShowCommonErrorDialog(Result.NOT_ENOUGH_ENERGY);
            return false;
        }

        return true;
    }

    private void StartCVCBattle()
    {
        ulong userId = EnemyCvcMember.user_id;  // 상대방 유저 ID
        MsgCVCPhaseHistory myCVCPhaseHistory = UserDataManager.instance.EnemyClanCVCPhaseHistory; // 상대방 클랜 전투 이력 정보도 활용
        // Clan id, season index and phase come from the enemy clan's phase history. They are sent
        // together with the enemy user id and the player's current monster slot.
        ulong clanId = myCVCPhaseHistory.clan_id;
        uint clanSeasonIdx = myCVCPhaseHistory.cvc_season_idx;
        uint clanPhase = myCVCPhaseHistory.phase;
        Client.instance.RequestCVCBattleStart(clanId, clanSeasonIdx, clanPhase, userId, mUserMonsterSlot.MonsterSlot);
    }

    void OnBtnBattle()
    {
        // Runs as a coroutine because StartBattle may wait several frames for the player to answer
        // a message box.
        StartCoroutine(StartBattle());
    }

    private IEnumerator StartBattle()
    {
        // Checks run in a fixed order, and each failure ends the coroutine with its own message:
        // remaining battles, empty party, energy, then active season.
        if(UserDataManager.instance.UserClanMyCVCMember.remain_battle_count <= 0)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.clan.battle.ready.count.all.use"), DlgMessageBox.MsgBoxType.Confirm);
            yield break;
        }

        if(mUserMonsterSlot.HasNoMonsterSlot() == true)
        {
            var dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.defense.condition.1"), DlgMessageBox.MsgBoxType.Confirm);
            yield break;
        }

        // 체력
        if (CheckWing() == false)
            yield break;

        // 현재 진행 중인 시즌을 찾는다.
        MsgClanSeasonBattle cvcSeasonBattle = GameDataManager.instance.GetCurrentClanVsSeasonBattle(UserDataManager.instance.UserClanTimezone);
        if (cvcSeasonBattle == null)
        {
            Toast.Show(StringTable.Get("ustr.clan.battle.ready.time.end"), Toast.ToastTimeType.Normal, false);
            yield break;
        }

        // The message box callback writes exit and wait, and the loop below polls them. When the
        // rune inventory is within its limit, wait is cleared at once and the loop does nothing.
        bool exit = false;
        bool wait = true;

        if (UserDataManager.instance.IsExceedUserRuneCnt == true)
        {
            DlgMessageBox dlg = DlgMessageBox.Create(
                StringTable.Get("ustr.battle.ready.inventory.full.rune.desc"),
                StringTable.Get("ustr.battle.ready.inventory.full.sub.desc"),
                string.Empty,
                DlgMessageBox.MsgBoxType.CancelableConfirm)
                .setOkButtonTitle(StringTable.Get("ustr.battle.ready.slot.not.full.btn.right"));

            dlg.SetOnDialogMsg = (string dlgMsg) =>
            {
                // A negative answer sets exit so the battle is abandoned; either answer releases
                // the wait loop.
                exit = !DlgMessageBox.IsPositiveMsg(dlgMsg);
                wait = false;
            };
        }
        else
        {
            wait = false;
        }

        while (wait)
        {
            // Polls once per frame until the callback has run.
            yield return new WaitForEndOfFrame();
        }

        if (exit)
        {
            yield break;
        }

        // With fewer than 8 slotted monsters the player must confirm, and cancelling sends
        // nothing; with a full party the request goes out directly.
        if (mUserMonsterSlot.SlotMonsterCnt < SlotMonsterMaxCnt)
        {
            DlgMessageBox dlg = DlgMessageBox.Create(
                StringTable.Get("ustr.battle.ready.party.slot.not.full"),
                DlgMessageBox.MsgBoxType.CancelableConfirm);
            dlg.SetOnDialogMsg = (string dlgMsg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                {
                    StartCVCBattle();
                }
            };
        }
        else
        {
            StartCVCBattle();
        }        
    }

    void OnBtnEffectSetting()
    {
        // Opens the shared clan battle settings dialog in CVC mode.
        DlgClanReadyToBattle_Settings dlg = Dialog.Create<DlgClanReadyToBattle_Settings>(false, null);
        dlg.SetBattleType(DlgClanReadyToBattle_Settings.BattleType.CVC);
    }

    /// <summary>
    /// Server reply to the battle start request: success clears BattleAutoStarter, and each error
    /// code is mapped to its own feedback.
    /// </summary>
    public void OnPacketRspBattleStart(Clover.HttpResponseCode httpCode, Result resCode, RspBattleStart rspBattleStart)
    {
        // 오류 검사
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            BattleAutoStarter.instance.Clear();
        }
        else
        {
            switch (resCode)
            {
                case Result.CVC_ANOTHER_FIGHTING:				// 이미 전투중
                    {
                        Toast.Show(StringTable.Get("ustr.clan.vs.anotherfighting.desc"), Toast.ToastTimeType.Normal, false);

                    }
                    break;
                case Result.CVC_NOT_ENOUGH_BATTLE_COUNT:        // 전투 횟수 소진
                    {
                        DlgMessageBox.Create(StringTable.Get("ustr.clan.battle.ready.count.all.use"), DlgMessageBox.MsgBoxType.Confirm);
                    }
                    break;
                case Result.CVC_BATTLE_CLOSED:   // 클랜 대전 마감
                    {
                        // Once the player confirms this message, the preparation dialog closes.
                        DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.battle.closing"), DlgMessageBox.MsgBoxType.Confirm);
                        dlg.SetOnDialogMsg = (string dlgMsg) =>
                        {
                            OnBtnClose();
                        };
                    }
                    break;
                case Result.NOT_ENOUGH_ENERGY:          // 체력 부족
                    {
                        Utils.ShowCommonErrorDialog(Result.NOT_ENOUGH_ENERGY);
                    }
                    break;
                // Phase time-out and no active season share the time-ended message, and both close
                // the dialog after confirmation.
                case Result.CVC_PHASE_TIME_OVER:
                case Result.CVC_NO_CLAN_SEASON:     // 진행중인 시즌 없음
                    {
                        DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("ustr.clan.battle.ready.time.end"), DlgMessageBox.MsgBoxType.Confirm);
                        dlg.SetOnDialogMsg = (string dlgMsg) =>
                        {
                            OnBtnClose();
                        };
                    }
                    break;
                default:
                    {
                        // Any other code falls back to the common error dialog.
                        Utils.ShowCommonErrorDialog(resCode);
                    }
                    break;
            }
        }
    }
}
