/*
 * Turns a player's monster, a rune or a quest into dictionaries of string values for web log
 * arguments. Each one joins fields from the player's own record with static game data from
 * GameDataManager.
 */
using System.Collections.Generic;
using Protocol;
using ProtoBuf;
using Newtonsoft.Json;
using UnityEngine;

namespace TelnezoRpg
{
	public class WebLogHelper
	{	
		/// <summary>
		/// evolution and element come from the static monster entry; level, grade and stat type
		/// come from the player's copy. A null result from GetMonster throws on the first field
		/// read.
		/// </summary>
		public static Dictionary<string, object> GetMonsterInfo(MsgUserMonster userMonster) {
			MsgMonster monster = GameDataManager.instance.GetMonster( userMonster.monster_uid, false );
			var monsterInfo = new Dictionary<string, object> {
				{ "monser_uid",				userMonster.monster_uid.ToString()},
				{ "monser_name",			GameDataManager.instance.GetStrByUid(userMonster.monster_uid)},
				{ "evolution",				monster.evolution.ToString()},
				{ "monster_level",			userMonster.lev.ToString()},
				{ "grade",					userMonster.grade.ToString()},
				{ "monster_element",		monster.element.ToString()},
				{ "monster_stat_weight",	userMonster.stat_weight_type.ToString()},
			};

			return monsterInfo;
		}

		public static Dictionary<string, object> GetRuneInfo(MsgUserRune userRune) {
			// rune_id holds the string that GameDataManager maps to the rune uid, not the uid
			// itself.
			var runeInfo = new Dictionary<string, object> {
				{ "rune_id",		GameDataManager.instance.GetStrByUid(userRune.rune_uid)},
				{ "rune_grade",		userRune.rare.ToString()},
				{ "rune_tier",		userRune.tier.ToString()},
			};

			return runeInfo;
		}

		public static Dictionary<string, object> GetQuestInfo(uint questUid) {
			// A null quest from GetQuest throws when quest_type is read.
			var quest = GameDataManager.instance.GetQuest( questUid );
			var questInfo = new Dictionary<string, object> {
				{ "quest_id",			questUid.ToString()},
				{ "quest_type",			quest.type.ToString()},
				{ "reward_item_type",	quest.reward_type.ToString()},
				{ "reward_item_cnt",	quest.reward_val.ToString()},
			};

			return questInfo;
		}
	}
}
