using Protocol;
using UnityEngine;

/// <summary>
/// One row of a ready-to-battle dialog's monster list (MonsterItem1, MonsterItem2): a touch on a
/// monster puts it in the slot manager's teams, or takes it out when already in.
/// </summary>
public class DlgClanReadyToBattle_SelectMonsterItemPair : MonoBehaviour
{
	/// <summary>The dialog the list belongs to.</summary>
	public enum ManagerType
	{
		Clan,
		CVC,
		Lupin,
	}

	public DlgBaseReadyToBattle_UserMonsterSlot UserMonsterSlotManager { get; set; }
	public ManagerType SlotManagerType { get; set; }

	private DlgClanReadyToBattle_UserMonsterList.UserMonsterPair mPair;

	public void SetUserMonsterPair(DlgClanReadyToBattle_UserMonsterList.UserMonsterPair pair)
	{
		mPair = pair;
		SetItem(Item(1), pair.um1, pair.check1, pair.used1);
		SetItem(Item(2), pair.um2, pair.check2, pair.used2);
	}

	/// <summary>Sets the check of the row's monster that is um; false when it is not in the row.</summary>
	public bool SetCheckMonsterItem(MsgUserMonster um, bool check)
	{
		for (int i = 1; i <= 2; i++)
		{
			MonsterItem item = Item(i);
			if (item.UserMonster != null && item.UserMonster.id == um.id)
			{
				item.SetCheck(check);
				mPair.SetCheck(um, check);
				return true;
			}
		}
		return false;
	}

	/// <summary>Marks the row's monster of that id as used (or not); false when it is not in the row.</summary>
	public bool SetUsedMonsterItem(ulong monsterId, bool used)
	{
		for (int i = 1; i <= 2; i++)
		{
			MonsterItem item = Item(i);
			if (item.UserMonster != null && item.UserMonster.id == monsterId)
			{
				mPair.SetUsed(monsterId, used);
				SetUserMonsterPair(mPair);
				return true;
			}
		}
		return false;
	}

	private MonsterItem Item(int i)
	{
		return transform.Find("MonsterItem" + i).GetComponent<DlgClanReadyToBattle_ReadyMonsterItem>();
	}

	private void SetItem(MonsterItem item, MsgUserMonster um, bool check, bool used)
	{
		item.SetData(um, false, true, false);
		item.SetCheck(check);
		((DlgClanReadyToBattle_ReadyMonsterItem)item).SetUsed(used);
		item.SetOnBtnSelect = (clickedItem, userMonster) =>
		{
			if (userMonster == null || UserMonsterSlotManager == null)
			{
				return false;
			}
			if (used)
			{
				Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.battle.ready.already.used.monster"), Toast.ToastTimeType.Normal);
				return false;
			}
			if (UserMonsterSlotManager.IsContainUserMonster(userMonster))
			{
				return UserMonsterSlotManager.RemoveUserMonster(userMonster);
			}
			return UserMonsterSlotManager.AddUserMonster(userMonster);
		};
	}
}
