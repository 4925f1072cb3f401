/*
 * Shows one entry of the arena defense history: the opponent's profile icon, level, name and
 * four-monster deck, the battle result, and how long ago the battle happened. Awake finds the
 * child widgets by path. SetData then stores a MsgArenaBattleHistory and calls Refresh, which
 * redraws every part from it, so SetData depends on Awake having already run.
 */
using UnityEngine;
using System.Collections.Generic;

using Protocol;
using TelnezoRpg;


public class DlgArena_DefensePanel_Item : MonoBehaviour
{
	/// <summary>
	/// Number of deck slots that Awake looks up, named Deck/MonsterItem_0 through
	/// Deck/MonsterItem_3.
	/// </summary>
	private const int MONSTER_ITEM_COUNT = 4;

	
	// UI Object
	UISprite mSpProfile = null;
	UILabel mLblLevel = null;
	UILabel mLblName = null;
	UILabel mLblResult = null;
	UILabel mLblHistory = null;
	
	// Data
	MsgArenaBattleHistory mArenaBattleHistory;
	List<MonsterItem> mMonsterItems = new List<MonsterItem>();






	// -------------------------------------------------------------------------
	// event function


	void Awake()
	{
		mSpProfile = transform.Find("Profile/Icon").GetComponent<UISprite>();
		mLblLevel = transform.Find("Status/TxtLevel").GetComponent<UILabel>();
		mLblName = transform.Find("Status/TxtName").GetComponent<UILabel>();
		mLblResult = transform.Find("Result/TxtResult").GetComponent<UILabel>();
		mLblHistory = transform.Find("Result/TxtHistory").GetComponent<UILabel>();

		for (int i = 0; i < MONSTER_ITEM_COUNT; ++i)
		{
			mMonsterItems.Add(transform.Find("Deck/MonsterItem_" + i).GetComponent<MonsterItem>());
			mMonsterItems[i].ShowMonsterStatus(false, false);
		}
	}








    // -------------------------------------------------------------------------
    // MECHANISM


	public void SetData(MsgArenaBattleHistory abh)
	{
		mArenaBattleHistory = abh;
		Refresh();
	}

	void Refresh()
	{
		UpdateProfile();
		UpdateStatus();
		UpdateDeck();
		UpdateResult();
	}

	void UpdateProfile()
	{
		mSpProfile.spriteName = StringHelper.GetProfileIconName (mArenaBattleHistory.enemy.user_profile_icon_uid, mArenaBattleHistory.enemy.char_type, mArenaBattleHistory.enemy.skin_type);
	}

	void UpdateStatus()
	{
		mLblLevel.text = string.Format("{0} {1}", StringTable.Get("ustr.present.level"), mArenaBattleHistory.enemy.lev);
		mLblName.text = mArenaBattleHistory.enemy.name;
	}

	void UpdateDeck()
	{
		// Slots are filled by index from the enemy's monster list, so that list must hold at most
		// four entries or mMonsterItems[i] throws.
		for (int i = 0; i < mArenaBattleHistory.enemy.monsters.Count; ++i)
		{
			// An id of 0 marks an empty slot, and it is passed on to the slot as null.
			MsgUserMonster mum = (mArenaBattleHistory.enemy.monsters[i].id == 0 ? null : mArenaBattleHistory.enemy.monsters[i]);
			mMonsterItems[i].SetData(mum, false, true, false);
		}
	}

	void UpdateResult()
	{
		string res = string.Empty;
		// ENEMY_WIN maps to the result.win key and USER_WIN to the result.lose key; any other
		// result leaves the label empty.
		if (mArenaBattleHistory.battle_result == BattleEndResultType.BATTLE_END_RESULT_TYPE_ENEMY_WIN)
		{
			res = StringTable.Get("str.arena.result.win");
		}
		else if (mArenaBattleHistory.battle_result == BattleEndResultType.BATTLE_END_RESULT_TYPE_USER_WIN)
		{
			res = StringTable.Get ("str.arena.result.lose");
		}
		else if (mArenaBattleHistory.battle_result == BattleEndResultType.BATTLE_END_RESULT_TYPE_DRAW)
		{
			res = StringTable.Get ("str.arena.result.draw");
		}
		mLblResult.text = res;
		
		string lastLogin = string.Empty;
		System.DateTime dtAttacked = GameTime.GetDateTimeFromUnixTime((long)mArenaBattleHistory.battle_date);
		System.DateTime dtNow = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow);
		// Elapsed time since the battle, with both instants converted through the same GameTime
		// helper so they are directly comparable.
		System.TimeSpan ts = (dtNow - dtAttacked);
		// Only the largest unit is shown. For example, 45 minutes gives 45 with the minute string,
		// 90 minutes has TotalHours 1.5 and gives 1 with the hour string, and 3 days 5 hours gives
		// 3 with the day string. Minutes and Hours are components rather than totals, which is why
		// each one is read only while the total is below the next unit.
		if (ts.TotalMinutes < 60)
		{
			lastLogin = string.Format(StringTable.Get ("ustr.friend.login.time.min"), ts.Minutes);
		}
		else if (ts.TotalHours < 24)
		{
			lastLogin = string.Format(StringTable.Get ("ustr.friend.login.time.hour"), ts.Hours);
		}
		else
		{
			lastLogin = string.Format(StringTable.Get ("ustr.friend.login.time.day"), ts.Days);
		}
		mLblHistory.text = lastLogin;
	}
}
