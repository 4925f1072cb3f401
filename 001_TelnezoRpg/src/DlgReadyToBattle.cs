using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Ready-to-battle dialog of a dungeon sub stage (or a found friend dungeon): the user's team of five
/// chosen from the user's monsters, the energy the battle takes, and the battle button that sends the
/// battle start and moves on to the battle through the loading scene.
/// </summary>
public class DlgReadyToBattle : Dialog
{
	public static string Path = "UI/SelectStage/DlgReadyToBattle";

	public const int SlotMonsterMaxCnt = 5;

	private MsgDungeonSubStage mDungeonSubStage;
	private MsgFriendDungeonFindHistory mFindHistory;
	private readonly List<MsgUserMonster> mSlotMonsters = new List<MsgUserMonster>();

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("Top/BtnBack", "OnBtnClose");
		SetDialogBtnHandler("Bottom/BtnBattle", "OnBtnBattle");

		// The team starts from the user's saved slot.
		MsgMonsterSlotData saved = UserDataManager.instance.SelectedMonsterSlot ?? UserDataManager.instance.GetMonsterSlotByIndex(0);
		if (saved != null)
		{
			foreach (ulong id in new ulong[] { saved.slot_1, saved.slot_2, saved.slot_3, saved.slot_4, saved.slot_5 })
			{
				MsgUserMonster um = id != 0 ? UserDataManager.instance.GetUserMonsterById(id) : null;
				if (um != null)
				{
					mSlotMonsters.Add(um);
				}
			}
		}
	}

	public void SetData(MsgDungeonSubStage subStage)
	{
		mDungeonSubStage = subStage;
		mFindHistory = null;
	}

	/// <summary>A found friend (or special guardian) dungeon: the battle is fought on its first sub stage.</summary>
	public void SetData(MsgFriendDungeonFindHistory findHistory)
	{
		mFindHistory = findHistory;
		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(findHistory.dungeon_uid);
		mDungeonSubStage = stage != null && stage.substages.Count > 0 ? GameDataManager.instance.GetDungeonSubStage(stage.substages[0]) : null;
	}

	protected override void OnDialogRefresh()
	{
		UIHelper.SetLabelText(GetDialogRoot(), "Bottom/BtnBattle/Energy", mDungeonSubStage != null ? mDungeonSubStage.required_energy.ToString() : string.Empty);
		UpdateSlots();

		List<MsgUserMonster> userMonsters = UserDataManager.instance.GetCachedUserMonsterList(UserDataManager.CachedUserMonsterList.SortRule.Grade);
		for (int i = 0; i < userMonsters.Count; i++)
		{
			MonsterItem item = GetDialogChild("Bottom/UserMonsterList/Monster_" + i).GetComponent<MonsterItem>();
			item.SetData(userMonsters[i], mSlotMonsters.Contains(userMonsters[i]), true);
			item.SetOnBtnSelect = OnSelectUserMonster;
		}
	}

	private void UpdateSlots()
	{
		for (int i = 0; i < SlotMonsterMaxCnt; i++)
		{
			MonsterItem item = GetDialogChild("Content/Slots/Slot_" + i).GetComponent<DlgReadyToBattle_UserMonsterItem>().GetMonsterItem;
			item.SetData(i < mSlotMonsters.Count ? mSlotMonsters[i] : null, false, true);
			item.SetOnBtnSelect = OnSelectSlotMonster;
		}
		UIHelper.SetLabelText(GetDialogRoot(), "Bottom/MonsterSelectCnt", string.Format("{0}/{1}", mSlotMonsters.Count, SlotMonsterMaxCnt));
	}

	/// <summary>A monster of the list joins the team (or leaves it when already in); a full team takes no more.</summary>
	private bool OnSelectUserMonster(MonsterItem item, MsgUserMonster um)
	{
		if (um == null)
		{
			return false;
		}
		if (mSlotMonsters.Remove(um) == false)
		{
			if (mSlotMonsters.Count >= SlotMonsterMaxCnt)
			{
				Toast.Show(StringTable.Get("ustr.battle.ready.slot.full"));
				return false;
			}
			mSlotMonsters.Add(um);
		}
		item.SetData(um, mSlotMonsters.Contains(um), true);
		UpdateSlots();
		return true;
	}

	private bool OnSelectSlotMonster(MonsterItem item, MsgUserMonster um)
	{
		if (um == null || mSlotMonsters.Remove(um) == false)
		{
			return false;
		}
		OnDialogRefresh();
		return true;
	}

	private void OnBtnBattle()
	{
		if (mDungeonSubStage == null)
		{
			return;
		}
		if (mSlotMonsters.Count == 0)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.battle.ready.slot.empty"), DlgMessageBox.MsgBoxType.Confirm);
			return;
		}
		if (UserDataManager.instance.User.Energy < mDungeonSubStage.required_energy)
		{
			Utils.ShowCommonErrorDialog(Result.NOT_ENOUGH_ENERGY);
			return;
		}

		MsgMonsterSlotData slot = new MsgMonsterSlotData();
		ulong[] ids = new ulong[SlotMonsterMaxCnt];
		for (int i = 0; i < mSlotMonsters.Count; i++)
		{
			ids[i] = mSlotMonsters[i].id;
		}
		slot.slot_1 = ids[0];
		slot.slot_2 = ids[1];
		slot.slot_3 = ids[2];
		slot.slot_4 = ids[3];
		slot.slot_5 = ids[4];
		UserDataManager.instance.SelectedMonsterSlot = slot;

		MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(mDungeonSubStage.stage);
		SelectStageScene.ShowDlgReadyGame_NextSubStageId = mDungeonSubStage.uid;
		if (mFindHistory != null)
		{
			BattleDataManager.instance.CurrBattleStageInfo.CurrBattleType = BattleType.FriendDungeon;
			BattleDataManager.instance.FriendDungeonId = mFindHistory.dungeon_uid;
			BattleDataManager.instance.Friend_Dungeon_type = mFindHistory.type;
			Client.instance.RequestFriendDungeonBattleStart(mFindHistory.dungeon_uid, mFindHistory.type, BattleDataManager.instance.FindUserId, slot);
		}
		else
		{
			BattleDataManager.instance.CurrBattleStageInfo.CurrBattleType = stage.battle_type;
			Client.instance.RequestDungeonBattleStart(stage.battle_type, mDungeonSubStage.uid, slot);
		}
	}

	/// <summary>A started battle moves on to the battle scene through the loading scene.</summary>
	public void OnPacketRspBattleStart(Clover.HttpResponseCode httpCode, Result resCode, RspBattleStart rsp)
	{
		if (Clover.Check.IsRspOk(httpCode, resCode))
		{
			LoadingScene.SetNextScene(SceneName.BattleScene, false);
			SceneManager.switchScene("LoadingScene");
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
