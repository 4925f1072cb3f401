/*
 * Runs the pre-battle screen for the Lupin dungeon. The player fills 16 slots, as four teams of
 * four, from their monster list and then starts a battle against the current boss. OnDialogShow
 * links the slot manager and the list manager to each other and finds the labels. PostDialogShow
 * loads the saved slot layout and plays the season's talk sequence once per season; SetSlot
 * depends on the links made in OnDialogShow. The button handlers arrange the deck, check it and
 * send the start request, and the server reply is handled in OnPacketRspBattleStart.
 */
using System;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgLupinReadyToBattle : Dialog
{
	public static string Path = "UI/SelectStage/DlgLupinReadyToBattle";

	/// <summary>
	/// Slot total used by the full-deck checks and the count label; with SlotMonsterCntPerTeam of 4
	/// it gives four teams.
	/// </summary>
	public const Int32 SlotMonsterMaxCnt = 16;
	public const Int32 SlotMonsterCntPerTeam = 4;
	private const Int32 MAX_TICKET = 3;

	private UILabel mLblSlotMonsterCnt;
	private UILabel mLblBattleDesc;
	private UILabel mLblEstimatedPower;
	private UILabel mLblClue;

	/// <summary>
	/// The list and slot managers are created with the dialog and joined in OnDialogShow, where
	/// each gets a reference to the other.
	/// </summary>
	private DlgLupinReadyToBattle_UserMonsterList mUserMonsterList = new DlgLupinReadyToBattle_UserMonsterList();
	private DlgLupinReadyToBattle_UserMonsterSlot mUserMonsterSlot = new DlgLupinReadyToBattle_UserMonsterSlot();

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("Top/BtnBack", "OnBtnClose");
		SetDialogBtnHandler("Bottom/BtnAutoArrange", "OnBtnAutoArrange");
		SetDialogBtnHandler("Bottom/Command/BtnBattle", "OnBtnBattle");
		SetDialogBtnHandler("Bottom/BtnEffectSettings", "OnBtnEffectSettings");

		ChinaManager.ChangeCNAtlas(GetDialogChild("Content/Vs").GetComponent<UISprite>(), "_common_cn", false);
	}

	protected override void PostDialogShow()
	{
		base.PostDialogShow();
		SetSlot();

		MsgLupinDungeonSeason dungeon_season = GameDataManager.instance.GetCurrLupinDungeonSeason();
		
		if (dungeon_season != null) 
		{
			CloverLog.Log(SettingDataManager.instance.LastestLupinDungeonSelectStage + " " + dungeon_season.uid.ToString() + " " + dungeon_season.seq_adventure);

			// Settings keep the last season uid that played a sequence, so it plays only the first
			// time the dialog opens in a new season; for example, a stored "12" and season uid 13
			// plays it and stores "13".
			if (SettingDataManager.instance.LastestLupinDungeonSelectStage != dungeon_season.uid.ToString()) {
				LupinDungeonSequence ();				
				SettingDataManager.instance.LastestLupinDungeonSelectStage = dungeon_season.uid.ToString();
			}
		}
	}

	// 프롤로그/엔딩 시퀀스 구동 시킨다
	private void LupinDungeonSequence() {
		MsgLupinDungeonSeason dungeon_season = GameDataManager.instance.GetCurrLupinDungeonSeason();

		if( dungeon_season == null )
			return;

		// 프롤로그 시퀀스 구동
		if (dungeon_season.seq_adventure != 0) {
			
			NPCTalkManager.instance.PlayNPCTalkSequence (dungeon_season.seq_adventure);
		}
	}

	protected override void OnDialogShow()
	{
		UIInfiniteTableView monsterListView = null;

		// 상단바
		Transform trTop = GetDialogChild("Top");
		if (trTop != null) {
			Transform trPanelTopControl = trTop.Find("PanelTopControl");
			if (trPanelTopControl != null) {
				PanelTopControl panelTopControl = trPanelTopControl.GetComponent<PanelTopControl>();
				if (panelTopControl != null) {
					panelTopControl.SetData (PanelTopControl.WhereType.Lupin);
				}
			}
		}

		Transform trContent = GetDialogChild("Content");
		if (trContent != null) {
			Transform trOurTeams = trContent.Find("OurTeams");
			if (trOurTeams != null) {
				mUserMonsterSlot.SetOurTeamRoot (trOurTeams, mUserMonsterList);
				// Every add or remove in the slots refreshes the n/16 label through this callback.
				mUserMonsterSlot.SetOnSlotMonsterCntChanged = () => {
					UpdateSlotMonsterCnt ();
				};
			}

			//bossmonster 보이기
			Transform trBossMonster = trContent.Find("BossMonster");
			if (trBossMonster != null) {
				DlgSubStageSelect_ReadyMonsterItem ready = trBossMonster.GetComponent<DlgSubStageSelect_ReadyMonsterItem>();

				// max hp 를 기본 hp 값으로 설정
				double max_hp = 1.0;
				double cur_hp = 0.0;

				if (ready != null) {

					MsgLupinDungeonSeason season = GameDataManager.instance.GetCurrLupinDungeonSeason ();
					MsgLupinDungeonStage lupin_stage = GameDataManager.instance.GetLupinDungeonStage (season.stage_uid);

					MsgUserLupinDungeon user_dungeon = UserDataManager.instance.UserLupinDungeon;

					cur_hp = user_dungeon.cur_boss_remain_hp;

					// Boss levels start at 1 but substages are zero-based, so level 1 reads
					// substages[0]; a level of 0 is clamped to the same entry.
					int index = (int)user_dungeon.cur_boss_level - 1;
					if (index < 0)
						index = 0;

					MsgLupinDungeonSubStage sub_stage = GameDataManager.instance.GetLupinDungeonSubStage (lupin_stage.substages[index]);

					if (sub_stage != null) {
						EncProto<MsgUserMonster> e_user_monster = GameDataManager.instance.GetBossUserMonsterByLupinDungeonSubStage (sub_stage);
						if (e_user_monster != null) {

							// The boss's full HP becomes the bar's denominator. If no boss is
							// found, max_hp stays 1.0 and cur_hp 0, so the bar shrinks to nothing.
							max_hp = e_user_monster.HpValue();
							ready.SetData (DlgSubStageSelect_ReadyMonsterItem.Mode.StageMonster, e_user_monster.RawObject);

							UIButton btn_monster = ready.gameObject.GetComponent<UIButton> ();

							if (btn_monster != null) {
								// Disabled so the boss portrait does not react to taps here.
								btn_monster.enabled = false;
							}
						}
					}

				}

				UISprite hp = trContent.Find("BossHP/HP").GetComponent<UISprite>();
				// The bar width is scaled by the remaining share; for example, a 200-pixel bar
				// with 500 of 1000 HP left becomes 100 pixels wide.
				float fillAmount = (float)cur_hp / (float)max_hp;

				int w = hp.width;
				hp.width = (int)(w * fillAmount);
			}
		}

		// user monsters
		Transform trBottom = GetDialogChild("Bottom");
		if (trBottom != null) {
			Transform trMonsterList = trBottom.Find("UserMonsterList/ScrollView");
			if (trMonsterList != null) {
				monsterListView = trMonsterList.GetComponent<UIInfiniteTableView>();
			}

			Transform trSelectCnt = trBottom.Find("MonsterSelectCnt");
			if (trSelectCnt != null) {
				mLblSlotMonsterCnt = trSelectCnt.GetComponent<UILabel>();
			}

			Transform trBattleDesc = trBottom.Find("DescPanel/TxtDesc");
			if (trBattleDesc != null) {
				mLblBattleDesc = trBattleDesc.GetComponent<UILabel>();
			}

			Transform trClue = trBottom.Find("Command/BtnBattle/Ticket/TxtNum");
			if (trClue != null) {
				mLblClue = trClue.GetComponent<UILabel>();
			}
		}

		// This runs after the labels are found above, because both methods skip when their label
		// is null.
		UpdateSlotMonsterCnt();
		UpdateBattleBtn ();

		if (monsterListView != null) {
			// SetScrollView fills the pair data that the slot manager reads through
			// GetActiveMonsterBySlotIds when it places monsters.
			mUserMonsterList.SetScrollView (monsterListView, mUserMonsterSlot);
		}
	}

	// 남은 수량 표시
	private void UpdateBattleBtn() {
		if (mLblClue != null) {

			MsgLupinDungeonSeason season = GameDataManager.instance.GetCurrLupinDungeonSeason ();

			// Shows the season's clue_ticket_count, the amount OnBtnBattle requires the user to
			// hold.
			mLblClue.text = season.clue_ticket_count.ToString();
		}
	}

	private void UpdateSlotMonsterCnt()
	{
		if (mLblSlotMonsterCnt != null) {
			mLblSlotMonsterCnt.text = string.Format("{0}/{1}", mUserMonsterSlot.SlotMonsterCnt, SlotMonsterMaxCnt);
		}
	}

	private void OnBtnAutoArrange()
	{
		// The slots start empty, and if the result is short of 16 they stay empty and only a toast
		// is shown.
		mUserMonsterSlot.Clear();

		// id들을 16개 슬롯에 넣어놓았다가 나중에 한번에 세팅하자
		List<ulong> monsterList = new List<ulong>(new ulong[SlotMonsterMaxCnt]);
		Int32 monsterCnt = 0;

		HashSet<ulong> withoutPairMonsterList = new HashSet<ulong>();
		List<MsgUserMonster> sortGradeList = UserDataManager.instance.GetCachedUserMonsterList(UserDataManager.CachedUserMonsterList.SortRule.Grade);
		// First pass, in grade order: attack-weighted monsters whose leader skill effect targets
		// an alive side go into the first slot of each team, at indices 0, 4, 8 and 12.
		foreach (MsgUserMonster um in sortGradeList) {
			if (withoutPairMonsterList.Contains (um.id))
				continue;

			if (um.stat_weight_type != MonsterStatWeightType.STAT_WEIGHT_ATK)
				continue;

			MsgMonster monster = GameDataManager.instance.GetMonster (um.monster_uid);
			if (monster == null)
				continue;

			MsgMonsterSkill leaderSkill = GameDataManager.instance.GetMonsterSkill (monster.leader_skill);
			if (leaderSkill != null) {
				MsgStatusEffect statusEffect = GameDataManager.instance.GetStatusEffect (leaderSkill.status_effect);
				if (statusEffect != null) {
					if (statusEffect.where == MsgStatusEffect.StatusEffectWhere.STATUS_EFFECT_WHERE_ENEMY_SIDE_ALIVE || statusEffect.where == MsgStatusEffect.StatusEffectWhere.STATUS_EFFECT_WHERE_OUR_SIDE_ALIVE) {
						if (monsterList [monsterCnt] == 0) {
							monsterList [monsterCnt] = um.id;
							monsterCnt += SlotMonsterCntPerTeam;
							withoutPairMonsterList.Add (um.id);
						} 

						// The pass stops once four leaders are placed, because monsterCnt has then
						// reached 16.
						if (monsterCnt >= SlotMonsterMaxCnt) {
							break;
						}
					}
				}
			}
		}

		// Second pass: every other monster, still in grade order, goes into the lowest empty
		// index. With leaders at 0 and 4, the next monsters fill 1, 2, 3, 5 and so on, and 8 and
		// 12 are filled like any other slot.
		foreach (MsgUserMonster um in sortGradeList) {
			if (withoutPairMonsterList.Contains (um.id))
				continue;

			int idx = 0;
			for (int i = 0; i < SlotMonsterMaxCnt; i++) {

				// 딱 하나만 비었다면 여기다 넣으면 되고
				if (monsterList [i] == 0) {
					monsterList [i] = um.id;
					break;
				}

				idx++;
			}

			// 다 찼으니까 탈출
			if (idx >= (SlotMonsterMaxCnt)) {
				break;
			}
		}

		// Removing the zeros leaves only placed monsters; a player with fewer than 16 usable
		// monsters gets a shorter list.
		monsterList.RemoveAll (i => i == 0);
		Int32 filledCount = monsterList.Count;

		monsterList.Capacity = SlotMonsterMaxCnt; // set total capacity no matter how long the list is

		if( filledCount < SlotMonsterMaxCnt )
			Toast.Show (StringTable.Get("ustr.clan.battle.ready.deck.not.full"), Toast.ToastTimeType.Normal);
		else
		{

			// Only a full list of 16 is applied, which matches the exact-length check in
			// SetUserMonsterSlotByList.
			mUserMonsterSlot.SetUserMonsterSlotByList (monsterList);
		}
	}

	private void OnBtnBattle()
	{
		// 보유 clue 확인..?
		MsgUserLupinDungeon user_lupin = UserDataManager.instance.UserLupinDungeon;

		if (user_lupin == null)
			return;

		MsgLupinDungeonSeason season = GameDataManager.instance.GetCurrLupinDungeonSeason ();

		if (season == null) {
			Toast.Show (StringTable.Get ("ustr.festival.capture.seeyoulater"));
			return;
		}

		// The checks run in order: clue tickets, full deck, the one-time effect tutorial, then
		// rune overflow. Each failure returns before the request is sent.
		if (user_lupin.clue_ticket_count < season.clue_ticket_count) {

			DlgMessageBox.Create (StringTable.Get ("uid.event.lupin.more.clue"), DlgMessageBox.MsgBoxType.Confirm);
			return;
		}

		if( mUserMonsterSlot.SlotMonsterCnt < SlotMonsterMaxCnt ) {
			DlgMessageBox.Create(StringTable.Get("ustr.clan.battle.ready.deck.not.full"), DlgMessageBox.MsgBoxType.Confirm);
			return;
		}

		// 이펙트 튜토리얼
		if (SettingDataManager.instance.ShowTutorialClanBattleEffect == false && SettingDataManager.instance.IsLowMemoryDevice == false) {
			Dialog.Create<DlgClanReadyToBattle_Settings>(false, null);
			SettingDataManager.instance.ShowTutorialClanBattleEffect = true;
			return;
		}

		// The slot and season uid are read now, so the confirm callback below sends the layout as
		// it was at this tap.
		MsgUserMonsterSlot slot = mUserMonsterSlot.MonsterSlot;
		uint seasonUID = user_lupin.season_uid;

		// 룬 최대 보유량을 넘었는지 체크해준다
		if ( UserDataManager.instance.IsExceedUserRuneCnt ) {
			DlgMessageBox dlg = DlgMessageBox.Create (
				StringTable.Get ("ustr.battle.ready.inventory.full.rune.desc"),
				StringTable.Get ("ustr.battle.ready.inventory.full.sub.desc"),
				string.Empty,
				DlgMessageBox.MsgBoxType.CancelableConfirm);
			dlg.setOkButtonTitle (StringTable.Get ("ustr.battle.ready.slot.not.full.btn.right"));

			dlg.SetOnDialogMsg = (string dlgMsg) => {
				if (DlgMessageBox.IsPositiveMsg (dlgMsg)) {
					Client.instance.RequestLupinDungeonBattleStart (seasonUID, slot);	
				}
			};
		}
		else {
			Client.instance.RequestLupinDungeonBattleStart (seasonUID, slot);
		}
	}

	private void SetSlot()
	{
		if (mUserMonsterSlot != null) {
			mUserMonsterSlot.LoadUserMonsterSlot();
		}
	}

	private void OnBtnEffectSettings()
	{
		var settingDlg = Dialog.Create<DlgClanReadyToBattle_Settings>(false, null);
		settingDlg.SetBattleType (DlgClanReadyToBattle_Settings.BattleType.Clan);
	}

	public void OnPacketRspBattleStart(Clover.HttpResponseCode httpCode, Result resCode, RspBattleStart rspBattleStart)
	{
		// A successful reply needs no handling here.
		if( Clover.Check.IsRspOk(httpCode, resCode) ) {
		}
		else if( resCode == Result.LUPIN_DUNGEON_CLOSED ) {
			Toast.Show (StringTable.Get ("ustr.festival.capture.seeyoulater"));
		} 
		else if( resCode == Result.LUPIN_CLUE_SHORT ) {
			
			DlgMessageBox.Create (StringTable.Get ("uid.event.lupin.more.clue"), DlgMessageBox.MsgBoxType.Confirm);
		} else {
			// Any other failure code goes to the common error dialog.
			Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
