using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
	public static class ExensionGameData
	{
		public static bool IsDungeon(this BattleType bt)
		{
			// Counts every dungeon variant, including ancient, dragon and friend, as a dungeon.
			return GameDataManager.IsDungeon(bt) || GameDataManager.IsAncientDungeon(bt) || GameDataManager.IsDragonDungeon(bt) || GameDataManager.IsFriendDungeon(bt);
		}

		public static bool IsClan(this BattleType bt)
		{
			return GameDataManager.IsClan(bt);
		}

		/// <summary>The costume the user's monster wears, or null without one.</summary>
		public static MsgMonsterCostume Costume(this MsgUserMonster userMonster)
		{
			return userMonster.costume_uid != 0 ? GameDataManager.instance.GetMonsterCostume(userMonster.costume_uid) : null;
		}

		/// <summary>The monthly monster's league (arena) bonus, as its text shows it.</summary>
		public static string ToLeagueBuffFormattedString(this MsgMonthlyMonsterData data)
		{
			return string.Format(StringTable.Get("ustr.monthly.monster.league.buff"), data.league_buff_multiply);
		}
	}
}
