using System.Collections.Generic;
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Ready to battle: the chosen stage and the user's monster slot that fights it. The battle button
/// asks the server to start the battle; on its answer the game moves through the loading scene to
/// the battle scene, which fights the stage's monsters with the slot's.
/// </summary>
public class DlgReadyToBattle : Dialog
{
	public static string Path = "UI/SelectStage/DlgReadyToBattle";

	/// <summary>The slot of the user's monsters that fights the story and the dungeons.</summary>
	public const int StorySlotIndex = 0;

	private MsgDungeonSubStage mDungeonSubStage;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("BtnBattle", "OnBtnBattle");
	}

	public void SetData(MsgDungeonSubStage subStage)
	{
		mDungeonSubStage = subStage;
		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(subStage.stage);
		GetDialogChild("TxtStageName").GetComponent<UILabel>().text = stage != null ? StringTable.Get(stage.name) : string.Empty;
		GetDialogChild("TxtEnergy").GetComponent<UILabel>().text = subStage.required_energy.ToString();
		MsgMonsterSlotData slot = UserDataManager.instance.GetMonsterSlotByIndex(StorySlotIndex);
		List<MsgUserMonster> monsters = BattleDataManager.instance.GetSlotMonsters(slot);
		for (int i = 0; i < 3; i++)
		{
			UILabel lb = GetDialogChild("Monsters/Slot" + (i + 1)).GetComponent<UILabel>();
			lb.text = i < monsters.Count ? StringTable.Get(GameDataManager.instance.GetMonster(monsters[i].monster_uid).name) : string.Empty;
		}
	}

	private void OnBtnBattle()
	{
		if (mDungeonSubStage == null)
		{
			return;
		}
		MsgMonsterSlotData slot = UserDataManager.instance.GetMonsterSlotByIndex(StorySlotIndex);
		if (BattleDataManager.instance.GetSlotMonsters(slot).Count == 0)
		{
			Toast.Show(StringTable.Get("ustr.dlg.ready.battle.empty.slot"));
			return;
		}
		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(mDungeonSubStage.stage);
		BattleType type = stage != null ? stage.battle_type : BattleType.Dungeon;
		UserDataManager.instance.SelectedMonsterSlot = slot;
		BattleDataManager.instance.SetStage(type, mDungeonSubStage.uid, mDungeonSubStage.battles, mDungeonSubStage.boss_monster);
		SelectStageScene.ShowDlgReadyGame_NextSubStageId = mDungeonSubStage.uid;
		Client.instance.RequestDungeonBattleStart(type, mDungeonSubStage.uid, slot);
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
