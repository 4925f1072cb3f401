/*
 * Shows a monster alongside up to two super-evolution forms it can become. The confirm button
 * opens the super-evolution dialog only once a configured stage is cleared. SetData must run
 * before a refresh, because UpdateMonsters reads mUserMonster directly. If the unlock stage is not
 * cleared, OnBtnConfirm shows a toast naming its difficulty, stage and sub-stage. If it is
 * cleared, it creates DlgMonsterSuperEvolution and closes this notice.
 */
using System;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;

public class DlgMonsterSuperEvolution_NoticeInven : Dialog
{
	public static string Path = "UI/Lobby/SuperEvolution/DlgMonsterSuperEvolution_NoticeInven";

	MsgUserMonster mUserMonster = null;
	MonsterItem mMonItem = null;
	MonsterItem mSuperMonItem1 = null;
	MonsterItem mSuperMonItem2 = null;

	UILabel mLblTitle = null;
	UILabel mLblMonName = null;
	UILabel mLblSuperMonName1 = null;
	UILabel mLblSuperMonName2 = null;

	protected override void OnDialogInit()
	{
		this.mMonItem = GetDialogChild("Main/Center/MonsterItem").GetComponent<MonsterItem>();
		this.mSuperMonItem1 = GetDialogChild("Main/Left/MonsterItem").GetComponent<MonsterItem>();
		this.mSuperMonItem2 = GetDialogChild("Main/Right/MonsterItem").GetComponent<MonsterItem>();

		this.mLblTitle = this.GetDialogChild("Title").GetComponent<UILabel>();
		this.mLblMonName = this.GetDialogChild("Main/Center/Label").GetComponent<UILabel>();
		this.mLblSuperMonName1 = this.GetDialogChild("Main/Left/Label").GetComponent<UILabel>();
		this.mLblSuperMonName2 = this.GetDialogChild("Main/Right/Label").GetComponent<UILabel>();

		SetDialogBtnHandler("Main/BtnConfirm", "OnBtnConfirm");
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		this.UpdateMonsters();
	}

	/// <summary>
	/// The centre slot shows the player's own monster. Target forms are looked up only when the
	/// monster is a super-evolution candidate; otherwise the list stays empty.
	/// </summary>
	void UpdateMonsters()
	{
		MsgMonster mMsgMonster = GameDataManager.instance.GetMonster(this.mUserMonster.monster_uid);
		List<UInt32> listSuperMonsters = new List<uint>();

		this.mMonItem.SetData(this.mUserMonster, false);
		this.mLblMonName.text = StringTable.Get(mMsgMonster.name);

		if (GameDataManager.instance.IsSuperEvolutionCandidateMonster(mMsgMonster))
		{
			listSuperMonsters = GameDataManager.instance.GetSuperEvolutionToMonster(mMsgMonster.uid);
		}

		// Targets are shown as previews at grade 6 and that grade's max level, keeping the
		// player's stat weight type with zeros for the remaining arguments. For example, one
		// target fills the left slot and hides the right; entries past the second are never shown.
		if (listSuperMonsters.Count > 0)
		{
			MonsterGrade mg1 = (MonsterGrade)MonsterGrade.MONSTER_GRADE_6;
			uint level1 = GameDataManager.instance.GetMonsterMaxLevel(mg1);
			MsgMonster mSuperMsgMonster1 = GameDataManager.instance.GetMonster(listSuperMonsters[0]);

			MsgUserMonster mSuperUserMonster1 = GameDataManager.instance.ConvertToDisplayMonster(mSuperMsgMonster1, level1, mg1, this.mUserMonster.stat_weight_type, 0, 0, 0, 0);
			this.mSuperMonItem1.SetData(mSuperUserMonster1, false);
			this.mLblSuperMonName1.text = StringTable.Get(mSuperMsgMonster1.name);
		}
		else
		{
			NGUITools.SetActive(this.mSuperMonItem1.gameObject, false);
			NGUITools.SetActive(this.mLblSuperMonName1.gameObject, false);
		}

		if (listSuperMonsters.Count > 1)
		{
			MonsterGrade mg2 = (MonsterGrade)MonsterGrade.MONSTER_GRADE_6;
			uint level2 = GameDataManager.instance.GetMonsterMaxLevel(mg2);
			MsgMonster mSuperMsgMonster2 = GameDataManager.instance.GetMonster(listSuperMonsters[1]);

			MsgUserMonster mSuperUserMonster2 = GameDataManager.instance.ConvertToDisplayMonster(mSuperMsgMonster2, level2, mg2, this.mUserMonster.stat_weight_type, 0, 0, 0, 0);
			this.mSuperMonItem2.SetData(mSuperUserMonster2, false);
			this.mLblSuperMonName2.text = StringTable.Get(mSuperMsgMonster2.name);
		}
		else
		{
			NGUITools.SetActive(this.mSuperMonItem2.gameObject, false);
			NGUITools.SetActive(this.mLblSuperMonName2.gameObject, false);
		}
	}

	/// <summary>
	/// This only stores the monster; the slots are drawn on the next refresh.
	/// </summary>
	public void SetData(MsgUserMonster userMonster)
	{
		this.mUserMonster = userMonster;
	}

	void OnBtnConfirm()
	{
		// The setting's v_uid is read as a sub-stage uid, and it must be cleared on common
		// difficulty.
		UInt32 unlock_stage_uid = GameDataManager.GetSetting("super.evolution.unlock.condition", true).v_uid;
		StageDifficultyType difficulty = StageDifficultyType.STAGE_DIFFICULTY_COMMON;
		
		bool complete = UserDataManager.instance.IsClearStage(unlock_stage_uid, difficulty);
		if (complete == false)
		{
			MsgSubStage subStage = GameDataManager.instance.GetSubStage(unlock_stage_uid);
			// If either lookup fails, no toast appears but the dialog still stays open.
			if (subStage != null)
			{
				MsgStage stage = GameDataManager.instance.GetStage(subStage.stage);
				if (stage != null)
				{
					string msg = string.Format(StringTable.Get("ustr.dlg.dungeon.unlock.condition"), StringTable.GetFromDifficuly(difficulty), StringTable.Get(stage.name), StringTable.Get(subStage.name));
					Toast.Show(msg, Toast.ToastTimeType.Normal, false);
				}
			}

			return;
		}

		DlgMonsterSuperEvolution dlg = Dialog.Create<DlgMonsterSuperEvolution>();
		this.OnBtnClose();
	}
}
