using System.Collections.Generic;
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Ready to battle: the chosen stage (a scenario stage at a difficulty, a dungeon's sub stage, or a
/// found friend or special guardian dungeon) and the user's slot of monsters that fights it, changed
/// by touching the monsters of the list. The battle button asks the server to start the battle with
/// the team; on its answer the game moves through the loading scene to the battle scene, which fights
/// the stage's monsters with the team's.
/// </summary>
public class DlgReadyToBattle : Dialog
{
	public static string Path = "UI/SelectStage/DlgReadyToBattle";

	/// <summary>The slot of the user's monsters that fights the story and the dungeons.</summary>
	public const int StorySlotIndex = 0;
	public const int SlotMonsterMaxCnt = 5;

	private MsgDungeonSubStage mDungeonSubStage;
	private MsgFriendDungeonFindHistory mFindHistory;
	private GameDataManager.StageLinkItem mScenarioStage;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("BtnBattle", "OnBtnBattle");
	}

	private static MsgMonsterSlotData Slot
	{
		get { return UserDataManager.instance.GetMonsterSlotByIndex(StorySlotIndex); }
	}

	public void SetData(MsgDungeonSubStage subStage)
	{
		mDungeonSubStage = subStage;
		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(subStage.stage);
		GetDialogChild("TxtStageName").GetComponent<UILabel>().text = stage != null ? StringTable.Get(stage.name) : string.Empty;
		GetDialogChild("TxtEnergy").GetComponent<UILabel>().text = subStage.required_energy.ToString();
		ShowTeam();
	}

	/// <summary>A found friend (or special guardian) dungeon: the battle is fought on its first sub stage.</summary>
	public void SetData(MsgFriendDungeonFindHistory findHistory)
	{
		mFindHistory = findHistory;
		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(findHistory.dungeon_uid);
		SetData(GameDataManager.instance.GetDungeonSubStage(stage.substages[0]));
	}

	/// <summary>A scenario stage: the battle is fought on its sub stage of the difficulty, which takes no energy here.</summary>
	public void SetData(GameDataManager.StageLinkItem stage)
	{
		mScenarioStage = stage;
		GetDialogChild("TxtStageName").GetComponent<UILabel>().text = StringTable.Get(stage.name);
		GetDialogChild("TxtEnergy").GetComponent<UILabel>().text = string.Empty;
		ShowTeam();
	}

	/// <summary>The slot's names in its places, and the user's monsters with the slot's marked.</summary>
	private void ShowTeam()
	{
		List<MsgUserMonster> team = BattleDataManager.instance.GetSlotMonsters(Slot);
		for (int i = 0; i < SlotMonsterMaxCnt; i++)
		{
			UILabel lb = GetDialogChild("Monsters/Slot" + (i + 1)).GetComponent<UILabel>();
			lb.text = i < team.Count ? StringTable.Get(GameDataManager.instance.GetMonster(team[i].monster_uid).name) : string.Empty;
		}
		List<MsgUserMonster> userMonsters = UserDataManager.instance.GetCachedUserMonsterList(UserDataManager.CachedUserMonsterList.SortRule.Grade);
		for (int i = 0; i < userMonsters.Count; i++)
		{
			MonsterItem item = GetDialogChild("UserMonsterList/Monster_" + i).GetComponent<DlgReadyToBattle_UserMonsterItem>().GetMonsterItem;
			item.SetData(userMonsters[i], team.Contains(userMonsters[i]), true);
			item.SetOnBtnSelect = OnSelectUserMonster;
		}
		GetDialogChild("MonsterSelectCnt").GetComponent<UILabel>().text = string.Format("{0}/{1}", team.Count, SlotMonsterMaxCnt);
	}

	/// <summary>A monster of the list joins the slot, or leaves it when already in; a full slot takes no more.</summary>
	private bool OnSelectUserMonster(MonsterItem item, MsgUserMonster um)
	{
		MsgMonsterSlotData slot = Slot;
		List<MsgUserMonster> team = BattleDataManager.instance.GetSlotMonsters(slot);
		if (team.Remove(um) == false)
		{
			if (team.Count >= SlotMonsterMaxCnt)
			{
				Toast.Show(StringTable.Get("ustr.battle.ready.slot.full"));
				return false;
			}
			team.Add(um);
		}
		ulong[] ids = new ulong[SlotMonsterMaxCnt];
		for (int i = 0; i < team.Count; i++)
		{
			ids[i] = team[i].id;
		}
		slot.slot_1 = ids[0];
		slot.slot_2 = ids[1];
		slot.slot_3 = ids[2];
		slot.slot_4 = ids[3];
		slot.slot_5 = ids[4];
		ShowTeam();
		return true;
	}

	private void OnBtnBattle()
	{
		if (mDungeonSubStage == null && mScenarioStage == null)
		{
			return;
		}
		MsgMonsterSlotData slot = Slot;
		if (BattleDataManager.instance.GetSlotMonsters(slot).Count == 0)
		{
			Toast.Show(StringTable.Get("ustr.dlg.ready.battle.empty.slot"));
			return;
		}
		UserDataManager.instance.SelectedMonsterSlot = slot;
		if (mScenarioStage != null)
		{
			// The story battle of the sub stage, as the result's retry starts it again.
			BattleDataManager.instance.SetStage(mScenarioStage.stage.battle_type, mScenarioStage.subStage.uid, mScenarioStage.subStage.battles, 0);
			BattleDataManager.instance.StageDifficulty = mScenarioStage.difficulty;
			SelectStageScene.ShowDlgReadyGame_NextSubStageId = mScenarioStage.subStage.uid;
			Client.instance.RequestScenarioBattleStart(mScenarioStage.subStage.uid, mScenarioStage.difficulty, slot);
			return;
		}

		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(mDungeonSubStage.stage);
		BattleType type = mFindHistory != null ? BattleType.FriendDungeon : stage != null ? stage.battle_type : BattleType.Dungeon;
		BattleDataManager.instance.SetStage(type, mDungeonSubStage.uid, mDungeonSubStage.battles, mDungeonSubStage.boss_monster);
		SelectStageScene.ShowDlgReadyGame_NextSubStageId = mDungeonSubStage.uid;
		if (mFindHistory != null)
		{
			BattleDataManager.instance.FriendDungeonId = mFindHistory.dungeon_uid;
			BattleDataManager.instance.Friend_Dungeon_type = mFindHistory.type;
			Client.instance.RequestFriendDungeonBattleStart(mFindHistory.dungeon_uid, mFindHistory.type, BattleDataManager.instance.FindUserId, slot);
		}
		else
		{
			Client.instance.RequestDungeonBattleStart(type, mDungeonSubStage.uid, slot);
		}
	}

	public void OnPacketRspBattleStart(HttpResponseCode httpCode, Result resCode, RspBattleStart rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			BattleDataManager.instance.LinkBonus = rsp.list_link_bonus;
			LoadingScene.SetNextScene(SceneName.BattleScene, false);
			SceneManager.switchScene(SceneManager.SceneLoading);
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
