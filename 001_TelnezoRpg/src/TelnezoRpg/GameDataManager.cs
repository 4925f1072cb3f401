/*
 * Loads the game's static tables from a TextAsset named GameData, deserialized with
 * Newtonsoft.Json, the first time the instance property is read, and answers lookups over them.
 * Load fills one Tables object and builds uid dictionaries for settings, string ids, monsters,
 * items, shop items and quests, plus a few derived views. Most other getters scan a list with Find
 * and return the first match or null. Date checks compare unix seconds against the device's UTC
 * clock over half-open [open, close) ranges, and a few treat a zero close date as having no end. A
 * few methods also read UserDataManager for user state or show a Toast and clear dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
	/// <summary>
	/// The game's tables (monsters, items, shop, quests, seasons, settings, ...), read once from
	/// Resources/GameData and answered by uid, by filter or by the current date.
	/// </summary>
	public class GameDataManager
	{
		/// <summary>A sub stage with its stage and a difficulty, as a link target of an item or event.</summary>
		public class StageLinkItem
		{
			/// <summary>
			/// Set by GetStageLinkItem from the sub stage's own stage uid; it stays null when that
			/// uid has no row in the stage table.
			/// </summary>
			public MsgStage stage;
			public MsgSubStage subStage;
			public StageDifficultyType difficulty;

			/// <summary>
			/// Reads 0 instead of throwing when stage is null, so callers get 0 for a sub stage
			/// whose stage row is absent.
			/// </summary>
			public uint name { get { return stage != null ? stage.name : 0; } }

			/// <summary>How often the user cleared its stage: the user's clear history, as the server sends it.</summary>
			public uint GetClearCount()
			{
				// The history is keyed by the sub stage's stage uid, not the sub stage uid, so
				// every sub stage of one stage at one difficulty reports the same count; subStage
				// must be set or this throws NullReferenceException.
				MsgScenarioBattleClearHistory history = UserDataManager.instance.GetScenarioBattleClearHistory(subStage.stage, difficulty);
				return history != null ? history.clear_count : 0;
			}
		}

		/// <summary>Hours, minutes and seconds of the super evolution festival's bonus box.</summary>
		public class BonusBoxTime
		{
			/// <summary>
			/// Copied in Load from the first super evolution festival row; all three stay 0 when
			/// that table is empty.
			/// </summary>
			public uint h;
			public uint m;
			public uint s;
		}

		/// <summary>The pay back event tables.</summary>
		public class PayBackTable
		{
			/// <summary>
			/// Filled once in Load with the same row objects as the pay_backs table, in JSON order.
			/// </summary>
			public List<MsgPayBackData> datas = new List<MsgPayBackData>();

			/// <summary>The pay back event open now, or null.</summary>
			public MsgPayBackData GetPayBackData()
			{
				// Read on every call, so the answer follows the device clock; nothing is cached.
				ulong now = NowUnix();
				// The range is half-open: a row with open_date 100 and close_date 200 matches at
				// now 100 through 199 but not at 200. When ranges overlap, the earliest row in
				// list order wins.
				return datas.FirstOrDefault(d => d.open_date <= now && now < d.close_date);
			}
		}

		/// <summary>The layout of Resources/GameData: one list per table.</summary>
		private class Tables
		{
			/// <summary>
			/// Field names are the JSON keys Newtonsoft maps onto; each collection starts empty, so
			/// a key absent from the JSON leaves an empty collection rather than null.
			/// </summary>
			public List<MsgSetting> settings = new List<MsgSetting>();
			/// <summary>
			/// String key to uid; Load builds the reverse map from it, and GetUidByString reads it
			/// directly.
			/// </summary>
			public Dictionary<string, uint> uids = new Dictionary<string, uint>();
			public List<MsgCredit> credits = new List<MsgCredit>();
			public List<MsgMonster> monsters = new List<MsgMonster>();
			public List<MsgItem> items = new List<MsgItem>();
			public List<MsgShopItem> shop_items = new List<MsgShopItem>();
			public List<MsgQuest> quests = new List<MsgQuest>();
			public List<MsgRandom> randoms = new List<MsgRandom>();
			public List<MsgClanEmblemData> clan_emblems = new List<MsgClanEmblemData>();
			public List<MsgClanSeason> clan_seasons = new List<MsgClanSeason>();
			public List<MsgCVCPhaseBonusPoint> cvc_phase_bonus_points = new List<MsgCVCPhaseBonusPoint>();
			public List<MsgClanBattleReward> clan_battle_rewards = new List<MsgClanBattleReward>();
			public List<uint> clan_reward_grades = new List<uint>();
			public List<uint> clan_reward_tiers = new List<uint>();
			public List<MsgRune> runes = new List<MsgRune>();
			public List<MsgRuneRare> rune_rares = new List<MsgRuneRare>();
			public List<MsgRuneSetEffect> rune_set_effects = new List<MsgRuneSetEffect>();
			public List<MsgRuneOptionalEffect> rune_optional_effects = new List<MsgRuneOptionalEffect>();
			public List<MsgRuneSetting> rune_settings = new List<MsgRuneSetting>();
			public List<MsgEquip> equips = new List<MsgEquip>();
			public List<MsgEquipSetting> equip_settings = new List<MsgEquipSetting>();
			public List<MsgEquipOptionalEffect> equip_optional_effects = new List<MsgEquipOptionalEffect>();
			public List<MsgEquipRecipe> equip_recipes = new List<MsgEquipRecipe>();
			public List<MsgStatusEffect> status_effects = new List<MsgStatusEffect>();
			public List<MsgMonsterSkill> monster_skills = new List<MsgMonsterSkill>();
			public List<MsgMonsterCostume> monster_costumes = new List<MsgMonsterCostume>();
			public List<MsgMonsterCostumeBundle> costume_bundles = new List<MsgMonsterCostumeBundle>();
			public List<MsgMonsterCostumeCollection> costume_collections = new List<MsgMonsterCostumeCollection>();
			public List<MsgMonsterEggCutScene> egg_cut_scenes = new List<MsgMonsterEggCutScene>();
			public List<MsgMonsterBeyond> monster_beyonds = new List<MsgMonsterBeyond>();
			/// <summary>
			/// Indexed by grade minus one, with the index clamped, in GetMonsterMaxLevel.
			/// </summary>
			public List<uint> monster_max_levels = new List<uint>();
			/// <summary>
			/// Indexed by grade minus one, with the same clamping, in GetLeaderSkillValueFromGrade.
			/// </summary>
			public List<float> leader_skill_values = new List<float>();
			public List<MsgStage> stages = new List<MsgStage>();
			public List<MsgSubStage> sub_stages = new List<MsgSubStage>();
			public List<MsgStageMonsterGroup> stage_monster_groups = new List<MsgStageMonsterGroup>();
			public List<MsgStageMonster> stage_monsters = new List<MsgStageMonster>();
			public List<MsgDungeonStage> dungeon_stages = new List<MsgDungeonStage>();
			public List<MsgDungeonSubStage> dungeon_sub_stages = new List<MsgDungeonSubStage>();
			public List<MsgLupinDungeonSeason> lupin_dungeon_seasons = new List<MsgLupinDungeonSeason>();
			public List<MsgLupinDungeonStage> lupin_dungeon_stages = new List<MsgLupinDungeonStage>();
			public List<MsgLupinDungeonSubStage> lupin_dungeon_sub_stages = new List<MsgLupinDungeonSubStage>();
			public List<MsgLupinDungeonBattleReward> lupin_dungeon_battle_rewards = new List<MsgLupinDungeonBattleReward>();
			public List<MsgContractorSeason> contractor_seasons = new List<MsgContractorSeason>();
			public List<MsgDailyBonusSeason> daily_bonus_seasons = new List<MsgDailyBonusSeason>();
			public List<MsgDailyBonus> daily_bonuses = new List<MsgDailyBonus>();
			public List<MsgReviveMonster> revive_monsters = new List<MsgReviveMonster>();
			public List<MsgLinkBonus> link_bonuses = new List<MsgLinkBonus>();
			public List<MsgNPCTalkSequence> npc_talk_sequences = new List<MsgNPCTalkSequence>();
			public List<MsgGiftSender> gift_senders = new List<MsgGiftSender>();
			public List<MsgGiftTemplate> gift_templates = new List<MsgGiftTemplate>();
			public List<MsgLoadingTemplate> loading_templates = new List<MsgLoadingTemplate>();
			public List<MsgLogTemplte> log_templates = new List<MsgLogTemplte>();
			public List<MsgSupportMonster> support_monsters = new List<MsgSupportMonster>();
			public List<MsgSuperStoneRecipe> super_stone_recipes = new List<MsgSuperStoneRecipe>();
			public List<MsgSuperEvolutionMonster> super_evolution_monsters = new List<MsgSuperEvolutionMonster>();
			public List<MsgSummon> summons = new List<MsgSummon>();
			public List<MsgShipModuleUpgrade> ship_module_upgrades = new List<MsgShipModuleUpgrade>();
			/// <summary>
			/// Ship uid to lobby type; a uid absent here yields ShipLobbyType.DEFAULT in
			/// GetUserShipTypeByUid.
			/// </summary>
			public Dictionary<uint, ShipLobbyType> ship_types = new Dictionary<uint, ShipLobbyType>();
			public Dictionary<uint, float> ship_cvc_buffs = new Dictionary<uint, float>();
			public List<MsgArenaGrade> arena_grades = new List<MsgArenaGrade>();
			public List<MsgCaptureFestivalRawData> capture_festivals = new List<MsgCaptureFestivalRawData>();
			public List<MsgCaptureFestivalRankReward> capture_festival_rank_rewards = new List<MsgCaptureFestivalRankReward>();
			public List<MsgCaptureFestivalTicketCondition> capture_festival_ticket_conditions = new List<MsgCaptureFestivalTicketCondition>();
			public List<MsgSuperEvolutionFestivalRawData> sef_festivals = new List<MsgSuperEvolutionFestivalRawData>();
			public List<MsgSuperEvolutionFestivalReward> sef_rewards = new List<MsgSuperEvolutionFestivalReward>();
			public List<MsgEventFestivalData> event_festivals = new List<MsgEventFestivalData>();
			public List<MsgMonthlyMonsterSeasonData> monthly_monster_seasons = new List<MsgMonthlyMonsterSeasonData>();
			public List<MsgMonthlyMonsterGroupData> monthly_monster_groups = new List<MsgMonthlyMonsterGroupData>();
			public List<MsgMonthlyMonsterRewardData> monthly_monster_rewards = new List<MsgMonthlyMonsterRewardData>();
			public List<MsgBingoSeason> bingo_seasons = new List<MsgBingoSeason>();
			public List<MsgBingoSetData> bingo_sets = new List<MsgBingoSetData>();
			public List<MsgBingoTimeData> bingo_times = new List<MsgBingoTimeData>();
			public List<MsgBingoCompleteEvent> bingo_complete_events = new List<MsgBingoCompleteEvent>();
			public List<MsgPromise> promises = new List<MsgPromise>();
			public List<MsgSkillBookFusion> skill_book_fusions = new List<MsgSkillBookFusion>();
			/// <summary>
			/// Read by TryGetValue in GetUserProfileIcon, so an unknown uid gives null.
			/// </summary>
			public Dictionary<uint, MsgUserProfileIcon> profile_icons = new Dictionary<uint, MsgUserProfileIcon>();
			public List<MsgExplorationSubData> exploration_sub_datas = new List<MsgExplorationSubData>();
			public List<MsgExplorationRewardTable> exploration_reward_tables = new List<MsgExplorationRewardTable>();
			public List<MsgExplorationStartAddedRate> exploration_start_added_rates = new List<MsgExplorationStartAddedRate>();
			/// <summary>
			/// Handed out as is through ExplorationLuckyItems; callers share this dictionary.
			/// </summary>
			public Dictionary<uint, uint> exploration_lucky_items = new Dictionary<uint, uint>();
			public List<MsgPayBackData> pay_backs = new List<MsgPayBackData>();
			/// <summary>
			/// Keyed by the ItemType member's name as ToString gives it, for example
			/// "BEYOND_STONE", not by its number.
			/// </summary>
			public Dictionary<string, uint> item_type_max = new Dictionary<string, uint>();
			/// <summary>
			/// Indexed by a storage state, clamped into range, in
			/// GetMaxExtendStorageUidByTypeAndState.
			/// </summary>
			public List<uint> max_extend_storage_shop_uids = new List<uint>();
			public string currency_code = "";
		}

		/// <summary>
		/// Assigned by the instance getter and again inside Load, before GameDataConstants.Load
		/// runs.
		/// </summary>
		private static GameDataManager sInstance;

		/// <summary>The one manager; the tables are loaded on first use.</summary>
		public static GameDataManager instance
		{
			get
			{
				// The first read creates the manager and parses the whole JSON synchronously, so
				// that first caller bears the full load cost; there is no locking around this
				// check.
				if (sInstance == null)
				{
					sInstance = new GameDataManager();
					// Load sets sInstance itself before handing off to GameDataConstants, so a
					// call back into instance from there finds this manager and does not start a
					// second load.
					sInstance.Load();
				}
				return sInstance;
			}
		}

		/// <summary>
		/// Holds every raw list; the dictionaries below are derived from it once in Load and are
		/// never rebuilt.
		/// </summary>
		private Tables mTables;
		private Dictionary<string, MsgSetting> mSettings;
		private Dictionary<uint, string> mStrByUid;
		private Dictionary<uint, MsgMonster> mMonsters;
		private Dictionary<uint, MsgItem> mItems;
		private Dictionary<uint, MsgShopItem> mShopItems;
		private Dictionary<uint, MsgQuest> mQuests;
		/// <summary>
		/// Session memory only: written by UpdateUserStageDifficulty, read by
		/// GetUserStageDifficulty, never loaded from the tables.
		/// </summary>
		private Dictionary<uint, StageDifficultyType> mUserStageDifficulty = new Dictionary<uint, StageDifficultyType>();

		/// <summary>
		/// Built from the same monster list as mMonsters, with each row wrapped in an EncProto
		/// constructed with false as its second argument.
		/// </summary>
		public Dictionary<uint, EncProto<MsgMonster>> MonsterMap { get; private set; }
		public List<MsgCVCPhaseBonusPoint> CVCPhaseBonusPoint { get { return mTables.cvc_phase_bonus_points; } }
		public List<MsgClanBattleReward> ClanBattleRewards { get { return mTables.clan_battle_rewards; } }
		public List<uint> ClanRewardGrades { get { return mTables.clan_reward_grades; } }
		public List<uint> ClanRewardTiers { get { return mTables.clan_reward_tiers; } }
		public Dictionary<uint, uint> ExplorationLuckyItems { get { return mTables.exploration_lucky_items; } }
		/// <summary>
		/// Keyed by uid in Load; GetExplorationSubDatas, by contrast, builds its dictionary again
		/// on every call.
		/// </summary>
		public Dictionary<uint, MsgExplorationRewardTable> MsgExplorationRewardTables { get; private set; }
		public Dictionary<uint, MsgExplorationStartAddedRate> MsgExplorationStartAddedRates { get; private set; }
		/// <summary>
		/// A PayBackTable whose list holds the same row objects as mTables.pay_backs.
		/// </summary>
		public PayBackTable PayBackData { get; private set; }
		public BonusBoxTime SEFBonusBoxTime { get; private set; }

		/// <summary>Reads Resources/GameData, builds the lookups, then lets GameDataConstants read its settings.</summary>
		private void Load()
		{
			// A missing asset falls back to an empty Tables, so every lookup afterwards answers
			// null, zero or an empty list instead of throwing.
			TextAsset asset = Resources.Load<TextAsset>("GameData");
			mTables = asset != null ? JsonConvert.DeserializeObject<Tables>(asset.text) : new Tables();
			// ToDictionary throws ArgumentException on a repeated key, so two settings with one
			// key, or two rows with one uid in the tables below, make Load and that first instance
			// read fail.
			mSettings = mTables.settings.ToDictionary(s => s.key);
			// Inverts the string-to-uid map; two strings that share one uid would throw here for
			// the same reason.
			mStrByUid = mTables.uids.ToDictionary(p => p.Value, p => p.Key);
			mMonsters = mTables.monsters.ToDictionary(m => m.uid);
			mItems = mTables.items.ToDictionary(i => i.uid);
			mShopItems = mTables.shop_items.ToDictionary(i => i.uid);
			mQuests = mTables.quests.ToDictionary(q => q.uid);
			// Built from the table list, not from mMonsters, so the two lookups hold the same row
			// objects in separate dictionaries.
			MonsterMap = mTables.monsters.ToDictionary(m => m.uid, m => new EncProto<MsgMonster>(m, false));
			MsgExplorationRewardTables = mTables.exploration_reward_tables.ToDictionary(t => t.uid);
			MsgExplorationStartAddedRates = mTables.exploration_start_added_rates.ToDictionary(t => t.uid);
			PayBackData = new PayBackTable();
			PayBackData.datas.AddRange(mTables.pay_backs);
			SEFBonusBoxTime = new BonusBoxTime();
			// Only the first festival row feeds the bonus box time; any later rows are ignored
			// here.
			MsgSuperEvolutionFestivalRawData sef = mTables.sef_festivals.FirstOrDefault();
			if (sef != null)
			{
				SEFBonusBoxTime.h = sef.bonus_box_h;
				SEFBonusBoxTime.m = sef.bonus_box_m;
				SEFBonusBoxTime.s = sef.bonus_box_s;
			}
			// Set before the constants load so that code reached through instance during it sees a
			// finished manager.
			sInstance = this;
			// Runs last, after every lookup above exists, so anything it reads through this
			// manager sees complete tables.
			GameDataConstants.Load();
		}

		private static ulong NowUnix()
		{
			// Seconds since the Unix epoch from the device clock in UTC, cast to ulong to compare
			// with the tables' unsigned dates.
			return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		private static ulong ToUnix(DateTime time)
		{
			// A DateTime of Unspecified kind is taken as UTC, while a Local one is converted with
			// its offset; for example an unspecified 1970-01-01 00:01:00 gives 60.
			return (ulong)new DateTimeOffset(time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time).ToUnixTimeSeconds();
		}

		private static T Find<T>(List<T> list, Func<T, bool> match) where T : class
		{
			// A linear scan returning the first match or null; rows after the first match are
			// never seen, and the cost grows with the table.
			return list.FirstOrDefault(match);
		}

		// ---- settings, strings, time -------------------------------------------------------

		/// <summary>The setting of that key, or null (logged unless showLog is false) when there is none.</summary>
		public static MsgSetting GetSetting(string key, bool showLog = true)
		{
			MsgSetting setting;
			// Backed by the dictionary built in Load, so the lookup is by exact, case-sensitive
			// key.
			if (instance.mSettings.TryGetValue(key, out setting))
			{
				return setting;
			}
			// Passing false lets callers probe optional settings without filling the log.
			if (showLog)
			{
				Debug.LogWarning("GameDataManager: no setting " + key);
			}
			return null;
		}

		public uint GetUidByString(string key)
		{
			uint uid;
			// An unknown key yields 0, so 0 doubles as the answer for no uid.
			return mTables.uids.TryGetValue(key, out uid) ? uid : 0;
		}

		public string GetStrByUid(uint uid)
		{
			string key;
			// An unknown uid yields an empty string rather than null.
			return mStrByUid.TryGetValue(uid, out key) ? key : string.Empty;
		}

		/// <summary>Time left until endDate (unix seconds), as "h:mm:ss" or by format ({0} hours, {1} minutes, {2} seconds).</summary>
		public static string GetRemainTime(long endDate, string format = null)
		{
			// A past end date clamps to 0 and shows as 0:00:00; an end 3725 seconds ahead becomes
			// 1 hour, 2 minutes, 5 seconds.
			long remain = Math.Max(0L, endDate - (long)NowUnix());
			TimeSpan span = TimeSpan.FromSeconds(remain);
			// Hours come from TotalHours, not Hours, so spans past a day keep counting: 90000
			// seconds shows as 25:00:00.
			int hours = (int)span.TotalHours;
			if (string.IsNullOrEmpty(format))
			{
				return string.Format("{0}:{1:00}:{2:00}", hours, span.Minutes, span.Seconds);
			}
			// The format receives hours, minutes and seconds as {0}, {1} and {2}; any zero padding
			// must come from the format itself.
			return string.Format(format, hours, span.Minutes, span.Seconds);
		}

		public string GetCurrencyCode()
		{
			return mTables.currency_code;
		}

		public List<MsgCredit> GetCredit()
		{
			return mTables.credits;
		}

		public MsgLoadingTemplate GetLoadingTemplate()
		{
			// An empty template table returns null, so callers must handle a missing loading
			// screen template.
			if (mTables.loading_templates.Count == 0)
			{
				return null;
			}
			// Picks one template uniformly at random, with a new Random created on each call.
			return mTables.loading_templates[new System.Random().Next(mTables.loading_templates.Count)];
		}

		public MsgLogTemplte GetLogTemplate(string eventId)
		{
			// Matches by exact event id; the first template in table order wins when several share
			// one.
			return Find(mTables.log_templates, t => t.event_id == eventId);
		}

		public MsgGiftSender GetGiftSender(ulong uid)
		{
			// Takes a ulong uid, unlike the other getters here, which take uint.
			return Find(mTables.gift_senders, s => s.uid == uid);
		}

		public MsgGiftTemplate GetGiftTemplate(uint uid)
		{
			return Find(mTables.gift_templates, t => t.uid == uid);
		}

		public MsgNPCTalkSequence GetNPCTalkSequence(uint uid)
		{
			return Find(mTables.npc_talk_sequences, s => s.uid == uid);
		}

		public MsgUserProfileIcon GetUserProfileIcon(uint uid)
		{
			MsgUserProfileIcon icon;
			return mTables.profile_icons.TryGetValue(uid, out icon) ? icon : null;
		}

		// ---- battle types ----------------------------------------------------------------

		public static bool IsStory(BattleType bt)
		{
			// Each battle-type predicate accepts every enum member listed in it, so callers need
			// not know which alias a battle carries.
			return bt == BattleType.Story || bt == BattleType.BT_STAGE;
		}

		public static bool IsDungeon(BattleType bt)
		{
			return bt == BattleType.Dungeon || bt == BattleType.BATTLE_TYPE_NORMAL;
		}

		public static bool IsAncientDungeon(BattleType bt)
		{
			return bt == BattleType.AncientDungeon;
		}

		public static bool IsDragonDungeon(BattleType bt)
		{
			return bt == BattleType.DragonDungeon;
		}

		public static bool IsFriendDungeon(BattleType bt)
		{
			return bt == BattleType.FriendDungeon;
		}

		public static bool IsClan(BattleType bt)
		{
			// Three members count as clan battles, the CVC one included.
			return bt == BattleType.Clan || bt == BattleType.Clan_Battle || bt == BattleType.CVC;
		}

		// ---- monsters ----------------------------------------------------------------------

		/// <summary>The monster of that uid, or null (logged unless quiet).</summary>
		public MsgMonster GetMonster(uint uid, bool quiet = false)
		{
			MsgMonster monster;
			// Backed by the uid dictionary, so this lookup does not scan the list.
			if (mMonsters.TryGetValue(uid, out monster))
			{
				return monster;
			}
			if (!quiet)
			{
				Debug.LogWarning("GameDataManager: no monster " + uid);
			}
			return null;
		}

		/// <summary>The monster whose resource is that name (a costume's base_resource_name), or null (logged unless quiet).</summary>
		public MsgMonster GetMonster(string resourceName, bool quiet = false)
		{
			// A linear scan over the dictionary's values; the first monster whose resource_name
			// matches exactly wins.
			foreach (MsgMonster monster in mMonsters.Values)
			{
				if (monster.resource_name == resourceName)
				{
					return monster;
				}
			}
			if (!quiet)
			{
				Debug.LogWarning("GameDataManager: no monster " + resourceName);
			}
			return null;
		}

		public EncProto<MsgMonster> GetEncMonster(uint uid)
		{
			EncProto<MsgMonster> monster;
			// Returns the shared wrapper from MonsterMap, not a new one.
			return MonsterMap.TryGetValue(uid, out monster) ? monster : null;
		}

		/// <summary>The monster as shown at level 0, in the grade it is born with.</summary>
		public MsgUserMonster ConvertToDisplayMonster(MsgMonster monster)
		{
			// born_grade is a MonsterGrade, so overload resolution picks the grade overload, which
			// uses level 0.
			return ConvertToDisplayMonster(monster, monster.born_grade);
		}

		/// <summary>The monster as shown at that level, in the grade it is born with.</summary>
		public MsgUserMonster ConvertToDisplayMonster(MsgMonster monster, uint lev)
		{
			// Forwards the given level together with the monster's born grade to the full
			// overload.
			return ConvertToDisplayMonster(monster, lev, monster.born_grade);
		}

		/// <summary>The monster as shown at level 0 in that grade.</summary>
		public MsgUserMonster ConvertToDisplayMonster(MsgMonster monster, MonsterGrade born_gradeflag)
		{
			return ConvertToDisplayMonster(monster, 0, born_gradeflag);
		}

		/// <summary>A user monster made from the table's monster, to show one the user does not own.</summary>
		public MsgUserMonster ConvertToDisplayMonster(MsgMonster monster, uint lev, MonsterGrade grade, MonsterStatWeightType statWeightType = MonsterStatWeightType.None, uint pastedCount = 0, uint beyond = 0, uint leaderSkillGrade = 0, uint costumeUid = 0)
		{
			// Builds a new object on every call, so callers may change it without touching the
			// tables.
			MsgUserMonster userMonster = new MsgUserMonster();
			// Only the uid, level, grade, stat weight type and pasted count are filled; every
			// other field keeps the new object's default.
			userMonster.monster_uid = monster.uid;
			userMonster.lev = lev;
			userMonster.grade = grade;
			userMonster.stat_weight_type = statWeightType;
			userMonster.pasted_count = pastedCount;
			return userMonster;
		}

		public MsgUserSimpleMonster ConvertFromSupportMonster(MsgSupportMonster support)
		{
			MsgUserSimpleMonster monster = new MsgUserSimpleMonster();
			// Copies the uid, level and grade from the support row; all else stays at its
			// defaults.
			monster.monster_uid = support.monster_uid;
			monster.lev = support.lev;
			monster.grade = support.grade;
			return monster;
		}

		public MsgSupportMonster GetSupportMonster(uint uid)
		{
			return Find(mTables.support_monsters, s => s.uid == uid);
		}

		public uint GetMonsterMaxLevel(MonsterGrade grade)
		{
			// Grade 1 maps to index 0. With levels [30, 40, 50]: grade 2 gives 40, grade 0 clamps
			// to index 0 and gives 30, and grade 9 clamps to index 2 and gives 50.
			int idx = (int)grade - 1;
			List<uint> levels = mTables.monster_max_levels;
			// An empty table answers 0 rather than indexing out of range.
			if (levels.Count == 0)
			{
				return 0;
			}
			return levels[Mathf.Clamp(idx, 0, levels.Count - 1)];
		}

		public float GetLeaderSkillValueFromGrade(int grade)
		{
			List<float> values = mTables.leader_skill_values;
			if (values.Count == 0)
			{
				return 0f;
			}
			// The same grade-minus-one clamp as the max level table: grade 1 gives the first
			// value, and grades past the end give the last.
			return values[Mathf.Clamp(grade - 1, 0, values.Count - 1)];
		}

		public MsgMonsterSkill GetMonsterSkill(uint uid)
		{
			return Find(mTables.monster_skills, s => s.uid == uid);
		}

		/// <summary>The place in the monster table of the monster whose resource is resourceName (0 when there is none).</summary>
		public int GetMonsterIconIndex(string resourceName)
		{
			// Searches the raw list, so the result is a position in JSON order.
			int index = mTables.monsters.FindIndex(m => m.resource_name == resourceName);
			// A miss answers 0, the same as the first monster's position, so callers cannot tell a
			// miss from a hit on that monster.
			return index < 0 ? 0 : index;
		}

		public MsgStatusEffect GetStatusEffect(uint uid)
		{
			return Find(mTables.status_effects, s => s.uid == uid);
		}

		/// <summary>The name (string id) of the table's status effect of that type and sub type, else its own name.</summary>
		public uint GetStatusEffectName(MsgStatusEffect statusEffect)
		{
			// Takes the first row with the same type and sub_type, which may be a different row
			// from statusEffect; that row's name wins, and with no such row the passed effect
			// keeps its own name.
			MsgStatusEffect se = Find(mTables.status_effects, s => s.type == statusEffect.type && s.sub_type == statusEffect.sub_type);
			return se != null ? se.name : statusEffect.name;
		}

		public MsgMonsterBeyond GetMonsterBeyond(MsgUserMonster userMonster)
		{
			return Find(mTables.monster_beyonds, b => b.monster_uid == userMonster.monster_uid);
		}

		/// <summary>The monsters that share the evolution line of monster, lowest evolution first.</summary>
		public List<MsgMonster> GetMonsterEvolutionList(MsgMonster monster)
		{
			// The list includes monster itself; OrderBy is stable, so monsters of equal evolution
			// keep table order.
			return mTables.monsters.Where(m => m.first_evolution_monster_uid == monster.first_evolution_monster_uid)
				.OrderBy(m => m.evolution).ToList();
		}

		public bool IsEqualFirstEvolutionMonster(uint monsterUid, uint otherMonsterUid)
		{
			// Both lookups are quiet, and an unknown uid on either side answers false without a
			// log.
			MsgMonster a = GetMonster(monsterUid, true);
			MsgMonster b = GetMonster(otherMonsterUid, true);
			return a != null && b != null && a.first_evolution_monster_uid == b.first_evolution_monster_uid;
		}

		public bool IsEvolutionSpecialeMonster(uint monsterUid)
		{
			MsgMonster monster = GetMonster(monsterUid, true);
			// An unknown uid answers false.
			return monster != null && monster.evolution == MonsterEvolution.SPECIAL_EVOLUTION;
		}

		public MonsterGainType GetMonsterGainType(uint monsterUid)
		{
			MsgMonster monster = GetMonster(monsterUid, true);
			// Casts the stored gain_type to the enum; an unknown uid answers MGT_NONE.
			return monster != null ? (MonsterGainType)monster.gain_type : MonsterGainType.MGT_NONE;
		}

		/// <summary>Monster uids in the order of the monster dictionary.</summary>
		public List<uint> GetMonsterListOrdeyByDictionary()
		{
			// Monsters with dictionary_order 0 are left out; the rest are sorted ascending by that
			// order.
			return mTables.monsters.Where(m => m.dictionary_order > 0).OrderBy(m => m.dictionary_order).Select(m => m.uid).ToList();
		}

		public uint GetSkillBookGrade(uint rootMonsterUid)
		{
			MsgMonster monster = GetMonster(rootMonsterUid, true);
			// An unknown uid answers grade 0.
			return monster != null ? monster.skill_book_grade : 0;
		}

		public MsgSkillBookFusion GetSkillBookFusionByGrade(int grade)
		{
			// Skill book fusion rows are keyed by grade: the grade is compared against each row's
			// uid.
			return Find(mTables.skill_book_fusions, f => f.uid == grade);
		}

		public MsgMonsterCostume GetMonsterCostume(uint uid)
		{
			return Find(mTables.monster_costumes, c => c.uid == uid);
		}

		public MsgMonsterCostumeBundle GetCostumeBundle(uint uid)
		{
			return Find(mTables.costume_bundles, b => b.uid == uid);
		}

		public uint GetCostumeBundleUidFromCostumeUid(uint costumeUid)
		{
			// Takes the first bundle in table order whose costume list contains the uid, and
			// answers 0 when none does.
			MsgMonsterCostumeBundle bundle = Find(mTables.costume_bundles, b => b.costum_item_uids.Contains(costumeUid));
			return bundle != null ? bundle.uid : 0;
		}

		public List<MsgMonsterCostumeCollection> GetCostumeCollections()
		{
			return mTables.costume_collections;
		}

		public MsgMonsterCostumeCollection GetCostumeCollection(uint uid)
		{
			return Find(mTables.costume_collections, c => c.uid == uid);
		}

		/// <summary>The collection after the one of that uid, or null at the end.</summary>
		public MsgMonsterCostumeCollection GetNextCostumeCollection(uint uid)
		{
			// Next means the next row in table order, not the next uid.
			int idx = mTables.costume_collections.FindIndex(c => c.uid == uid);
			// An unknown uid or the last collection both answer null.
			if (idx < 0 || idx + 1 >= mTables.costume_collections.Count)
			{
				return null;
			}
			return mTables.costume_collections[idx + 1];
		}

		/// <summary>True while the collection is on sale and has a costume that exists.</summary>
		public bool CheckAvailableCostumeInCollection(MsgMonsterCostumeCollection collection)
		{
			if (collection == null)
			{
				return false;
			}
			ulong now = NowUnix();
			// A close_date of 0 means no end; with open 1000 and close 0, now 999 is closed and
			// now 1000 is open.
			bool open = collection.open_date <= now && (collection.close_date == 0 || now < collection.close_date);
			// At least one bundle must resolve and hold at least one costume uid that the costume
			// table knows. For example, bundles [5, 6] where 5 is absent and 6 holds a known
			// costume 42 answer true.
			return open && collection.monster_costume_bundle_uids.Select(GetCostumeBundle).Any(b => b != null && b.costum_item_uids.Any(uid => GetMonsterCostume(uid) != null));
		}

		public MsgMonsterEggCutScene GetMonsterEggCutScene(uint uid)
		{
			return Find(mTables.egg_cut_scenes, c => c.uid == uid);
		}

		/// <summary>The egg item's name; with isKey false the key itself, else the shown text.</summary>
		public string GetMonsterEggName(uint eggItemUid, bool translate = true)
		{
			// An unknown egg uid answers an empty string in both modes.
			MsgItem egg = GetItem(eggItemUid);
			if (egg == null)
			{
				return string.Empty;
			}
			// translate true gives the StringTable text for the name id; false gives the key
			// string from the reverse uid map instead.
			return translate ? StringTable.Get(egg.name) : GetStrByUid(egg.name);
		}

		/// <summary>Name of the egg (or egg-like goods) a shop item sells: the shop item's own name.</summary>
		public string GetMonsterEggName(MsgShopItem shopItem)
		{
			// Uses the shop item's own name id, not the item it sells.
			return shopItem != null ? StringTable.Get(shopItem.name) : string.Empty;
		}

		// ---- revive and summon -------------------------------------------------------------

		private MsgReviveMonster GetReviveMonsterOfKind(uint kind, DateTime time)
		{
			// The time is converted by ToUnix, so an Unspecified DateTime is read as UTC.
			ulong t = ToUnix(time);
			// Matches the first row of that kind open over [open_date, close_date) at that time.
			return Find(mTables.revive_monsters, r => r.kind == kind && r.open_date <= t && t < r.close_date);
		}

		public MsgReviveMonster GetReviveMonster(DateTime time)
		{
			// The three public revive getters differ only in the kind number they pass to
			// GetReviveMonsterOfKind.
			return GetReviveMonsterOfKind(1, time);
		}

		public MsgReviveMonster GetSpecialReviveMonster(DateTime time)
		{
			return GetReviveMonsterOfKind(2, time);
		}

		public MsgReviveMonster GetLegendReviveMonster(DateTime time)
		{
			return GetReviveMonsterOfKind(3, time);
		}

		public bool IsAvailableSummon(MsgSummon summon)
		{
			ulong now = NowUnix();
			// Null answers false; an end_date of 0 means the summon never ends.
			return summon != null && summon.start_date <= now && (summon.end_date == 0 || now < summon.end_date);
		}

		public List<SummonableListItem> GetSummonableMonsterList(MsgSummon.SummonType type)
		{
			// Keeps table order and wraps each open summon of the type in a new list item.
			return mTables.summons.Where(s => s.type == type && IsAvailableSummon(s))
				.Select(s => new SummonableListItem(s)).ToList();
		}

		/// <summary>Like GetSummonableMonsterList, one entry for each evolution tree's root monster.</summary>
		public List<SummonableListItem> GetSummonableTreeRootMonsterList(MsgSummon.SummonType type)
		{
			return mTables.summons.Where(s => s.type == type && IsAvailableSummon(s))
				.GroupBy(s => { MsgMonster m = GetMonster(s.result_monster, true); return m != null ? m.root_monster_uid : s.result_monster; })
				.Select(g => new SummonableListItem(g.First())).ToList();
		}

		// ---- super evolution ---------------------------------------------------------------

		public MsgSuperEvolutionMonster GetSuperEvolutionMonster(uint monsterUid)
		{
			return Find(mTables.super_evolution_monsters, s => s.monster_uid == monsterUid);
		}

		public List<uint> GetSuperEvolutionToMonster(uint monsterUid)
		{
			MsgSuperEvolutionMonster s = GetSuperEvolutionMonster(monsterUid);
			// ToList hands out a copy, so callers can change it without altering the table; an
			// unknown monster gets a new empty list.
			return s != null ? s.to_monster_uids.ToList() : new List<uint>();
		}

		public bool IsSuperEvolutionCandidateMonster(MsgMonster monster)
		{
			return monster != null && GetSuperEvolutionMonster(monster.uid) != null;
		}

		/// <summary>A display monster for each monster that super evolves (the panel shows what it evolves into).</summary>
		public List<MsgUserMonster> GetSuperEvolutionPreviewMonsters()
		{
			List<MsgUserMonster> list = new List<MsgUserMonster>();
			// Walks the super evolution table in order, one preview per row.
			foreach (uint uid in mTables.super_evolution_monsters.Select(s => s.monster_uid))
			{
				// Rows whose monster uid has no monster are skipped without a log.
				MsgMonster monster = GetMonster(uid, true);
				if (monster != null)
				{
					// Previews are built at level 1 in the monster's born grade.
					list.Add(ConvertToDisplayMonster(monster, 1, monster.born_grade));
				}
			}
			return list;
		}

		public List<MsgSuperStoneRecipe> GetAllSuperStoneRecipes()
		{
			return mTables.super_stone_recipes;
		}

		public MsgSuperStoneRecipe GetSuperStoneRecipes(uint superStoneUid)
		{
			return Find(mTables.super_stone_recipes, r => r.super_stone_uid == superStoneUid);
		}

		// ---- items and shop ----------------------------------------------------------------

		public MsgItem GetItem(uint uid)
		{
			MsgItem item;
			// Backed by the uid dictionary; an unknown uid answers null.
			return mItems.TryGetValue(uid, out item) ? item : null;
		}

		public List<MsgItem> GetItemsByType(MsgItem.ItemType type)
		{
			// Builds a new list on each call, holding the shared item rows.
			return mTables.items.Where(i => i.type == type).ToList();
		}

		public List<MsgItem> GetAllBeyondStoneItems()
		{
			return mTables.items.Where(i => i.type == MsgItem.ItemType.BEYOND_STONE).ToList();
		}

		/// <summary>How many of an item type a user may hold (0: no limit).</summary>
		public uint GetMaxFromItemType(MsgItem.ItemType type)
		{
			uint max;
			// Looks up the enum's name as key; a type with no entry answers uint.MaxValue.
			return mTables.item_type_max.TryGetValue(type.ToString(), out max) ? max : uint.MaxValue;
		}

		public MsgRandom GetRandom(uint uid)
		{
			return Find(mTables.randoms, r => r.uid == uid);
		}

		public MsgShopItem GetShopItem(uint uid)
		{
			MsgShopItem item;
			return mShopItems.TryGetValue(uid, out item) ? item : null;
		}

		public MsgShopItem[] GetShopItems()
		{
			// Each call makes a new array, but its elements are the shared table rows.
			return mTables.shop_items.ToArray();
		}

		public List<uint> GetShopItemByItemType(MsgShopItem.ItemType type)
		{
			return mTables.shop_items.Where(i => i.item_type == type).Select(i => i.uid).ToList();
		}

		public List<uint> GetShopItemByItemType(MsgShopItem.ItemType type, MsgShopItem.WhereType where)
		{
			// where is a collection on each shop item, so an item sold at several places matches
			// each of them.
			return mTables.shop_items.Where(i => i.item_type == type && i.where.Contains(where)).Select(i => i.uid).ToList();
		}

		/// <summary>Shop items of a type sold at that place; with onlyOpened, only those on sale now.</summary>
		public List<uint> GetShopItemByItemType(MsgShopItem.ItemType type, MsgShopItem.WhereType where, bool onlyOpened)
		{
			// With onlyOpened false the date check is skipped entirely and closed items are
			// included.
			return mTables.shop_items.Where(i => i.item_type == type && i.where.Contains(where) && (!onlyOpened || IsShopItemOpened(i)))
				.Select(i => i.uid).ToList();
		}

		/// <summary>Shop items of a category sold at that place; with onlyOpened, only those on sale now.</summary>
		public List<uint> GetShopItemByCategoryType(MsgShopItem.CategoryType category, MsgShopItem.WhereType where, bool onlyOpened = false)
		{
			return mTables.shop_items.Where(i => i.category == category && i.where.Contains(where) && (!onlyOpened || IsShopItemOpened(i)))
				.Select(i => i.uid).ToList();
		}

		/// <summary>True if the item is on sale at time (unix seconds; 0 means now).</summary>
		public bool IsShopItemOpened(MsgShopItem item, long time = 0L)
		{
			if (item == null)
			{
				return false;
			}
			// A time of 0 or below uses the current clock; any positive value is taken as unix
			// seconds.
			ulong t = time > 0 ? (ulong)time : NowUnix();
			// Open over [open_date, close_date), with a close_date of 0 meaning no end.
			return item.open_date <= t && (item.close_date == 0 || t < item.close_date);
		}

		public bool HasAvailableToBuyShopItem(MsgShopItem.CategoryType category, MsgShopItem.WhereType where)
		{
			// Counts only items that are on sale now, in that category and place.
			return GetShopItemByCategoryType(category, where, true).Count > 0;
		}

		/// <summary>True if an item on sale there, priced in priceType, is one the user can pay for.</summary>
		public bool HasAvailableToBuyShopItem(MsgShopItem.CategoryType category, MsgShopItem.WhereType where, PriceType priceType)
		{
			// Each uid is fetched again; items without a price or priced in another type are
			// skipped, and UserDataManager decides whether the user can pay.
			return GetShopItemByCategoryType(category, where, true).Select(uid => GetShopItem(uid))
				.Any(i => i != null && i.price != null && i.price.type == priceType && UserDataManager.instance.IsAvailableToBuy(i.price));
		}

		public MsgShopItem GetShopItemByAppStorePid(AppStore store, string productId)
		{
			// Scans every shop item and builds its product id for that store; the first exact
			// match wins.
			return mTables.shop_items.FirstOrDefault(i => GetAppStorePidOfShopItemByAppStore(store, i) == productId);
		}

		public MsgShopItemMetaCash.CashMetaData GetAppStoreMetaOfShopItemByAppStore(AppStore store, MsgShopItem item)
		{
			// Items without cash metadata answer null, and GetAppStorePidOfShopItemByAppStore then
			// gives an empty string.
			if (item == null || item.cash_meta == null)
			{
				return null;
			}
			// Takes the first metadata entry for that store.
			return item.cash_meta.metas.FirstOrDefault(m => m.app_store == store);
		}

		public string GetAppStorePidOfShopItemByAppStore(AppStore store, MsgShopItem item)
		{
			MsgShopItemMetaCash.CashMetaData meta = GetAppStoreMetaOfShopItemByAppStore(store, item);
			return meta != null ? meta.pid : string.Empty;
		}

		public uint GetMaxExtendStorageUidByTypeAndState(MonsterStorageType type, int state)
		{
			List<uint> uids = mTables.max_extend_storage_shop_uids;
			if (uids.Count == 0)
			{
				return 0;
			}
			// The state is clamped into range: -1 gives the first uid and a state past the end
			// gives the last; an empty table answers 0 above.
			return uids[Mathf.Clamp(state, 0, uids.Count - 1)];
		}

		public ShipLobbyType GetUserShipTypeByUid(uint shipUid, bool showLog = true)
		{
			ShipLobbyType type;
			// An unknown ship logs a warning unless showLog is false, then answers DEFAULT.
			if (mTables.ship_types.TryGetValue(shipUid, out type))
			{
				return type;
			}
			if (showLog)
			{
				Debug.LogWarning("GameDataManager: no ship " + shipUid);
			}
			return ShipLobbyType.DEFAULT;
		}

		public float GetUserShipCVCBuffByUid(uint shipUid)
		{
			float buff;
			// An unknown ship answers a buff of 0.
			return mTables.ship_cvc_buffs.TryGetValue(shipUid, out buff) ? buff : 0f;
		}

		public List<MsgShipModuleUpgrade> GetShipModuleUpgrades(ShipModuleType type)
		{
			// Sorted ascending by level, so index 0 is the lowest upgrade of that module type.
			return mTables.ship_module_upgrades.Where(u => u.module_type == type).OrderBy(u => u.level).ToList();
		}

		// ---- runes and equipment -----------------------------------------------------------

		public MsgRune GetRune(uint uid)
		{
			return Find(mTables.runes, r => r.uid == uid);
		}

		public MsgRuneRare GetRuneRareByRare(uint rare)
		{
			return Find(mTables.rune_rares, r => r.rare == rare);
		}

		public MsgRuneSetEffect GetRuneSetEffectByColorAndCount(MonsterRuneColor color, uint count)
		{
			// Picks the largest set effect the count reaches: with effects of one color at counts
			// 2 and 4, count 3 gives the 2-piece effect and count 1 gives null.
			return mTables.rune_set_effects.Where(e => e.color == color && e.count <= count).OrderByDescending(e => e.count).FirstOrDefault();
		}

		public MsgRuneOptionalEffect GetRuneOptionalEffect(uint uid)
		{
			return Find(mTables.rune_optional_effects, e => e.uid == uid);
		}

		public MsgRuneSetting GetRuneSettingByTierAndRare(uint tier, uint rare)
		{
			// Both tier and rarity must match; the first such row wins.
			return Find(mTables.rune_settings, s => s.tier == tier && s.rare == rare);
		}

		public MsgEquip GetEquip(uint uid)
		{
			return Find(mTables.equips, e => e.uid == uid);
		}

		/// <summary>The setting of an equipment grade, rarity and tier; null past the last tier.</summary>
		public MsgEquipSetting GetEquipSetting(uint grade, uint rare, uint tier)
		{
			// All three keys must match, so a tier with no row answers null.
			return Find(mTables.equip_settings, s => s.grade == grade && s.rare == rare && s.tier == tier);
		}

		public MsgEquipSetting GetEquipSettingByTierAndGrade(uint tier, uint grade)
		{
			// Ignores rarity, so the first row in table order with that tier and grade wins.
			return Find(mTables.equip_settings, s => s.tier == tier && s.grade == grade);
		}

		public MsgEquipSetting GetEquipExpStoneSetting(uint grade)
		{
			// Matches on exp_stone_grade, a separate column from grade.
			return Find(mTables.equip_settings, s => s.exp_stone_grade == grade);
		}

		public List<MsgEquipOptionalEffect> GetEquipOptionalEffectsWithIdx(uint idx)
		{
			// Every optional effect row sharing the index, in table order.
			return mTables.equip_optional_effects.Where(e => e.idx == idx).ToList();
		}

		public MsgEquipRecipe GetEquipRecipeWithMatGrade(uint materialItemUid, uint gradeStoneItemUid)
		{
			// Both the material item and the grade stone item must match.
			return Find(mTables.equip_recipes, r => r.material_item_uid == materialItemUid && r.grade_stone_item_uid == gradeStoneItemUid);
		}

		/// <summary>True for equipment of the highest rarity in the table.</summary>
		public bool IsRareEquip(MsgEquip equip)
		{
			// Null equipment or an empty table answers false.
			if (equip == null || mTables.equips.Count == 0)
			{
				return false;
			}
			// The maximum is computed over the whole table on every call; any rarity equal to it
			// or above counts.
			return equip.rare >= mTables.equips.Max(e => e.rare);
		}

		// ---- quests and missions -----------------------------------------------------------

		public MsgQuest GetQuest(uint uid)
		{
			MsgQuest quest;
			// Backed by the uid dictionary.
			return mQuests.TryGetValue(uid, out quest) ? quest : null;
		}

		public List<uint> GetQuestUids(MsgQuest.QuestType type)
		{
			return mTables.quests.Where(q => q.type == type).Select(q => q.uid).ToList();
		}

		/// <summary>True if the quest reached its goal and its reward was not taken yet.</summary>
		public bool CheckQuestRewardable(MsgUserQuest userQuest)
		{
			MsgQuest quest = GetQuest(userQuest.quest_uid);
			// An unknown quest answers false; with goal_count 5, a count of 5 not yet rewarded
			// answers true.
			return quest != null && !userQuest.rewarded && userQuest.count >= quest.goal_count;
		}

		public uint GetMissionChapter(uint questUid)
		{
			MsgQuest quest = GetQuest(questUid);
			// An unknown quest answers chapter 0.
			return quest != null ? quest.chapter : 0;
		}

		/// <summary>The uids of the chapter's missions in their order; null for a chapter that has none.</summary>
		public List<uint> GetMissions(uint chapter)
		{
			// Only MISSION quests of the chapter, sorted by their index field.
			List<uint> missions = mTables.quests.Where(q => q.type == MsgQuest.QuestType.MISSION && q.chapter == chapter).OrderBy(q => q.index).Select(q => q.uid).ToList();
			// An empty result becomes null rather than an empty list, so callers must check for
			// null.
			return missions.Count > 0 ? missions : null;
		}

		public List<MsgQuest> GetPackageQuestByShopUid(uint shopUid, MsgPackageUidAndType.PackageRewardType type)
		{
			// Type, shop uid and reward type must all match.
			return mTables.quests.Where(q => q.type == MsgQuest.QuestType.PACKAGE && q.package_shop_uid == shopUid && q.package_reward_type == type).ToList();
		}

		public MsgPromise GetPromise(uint uid)
		{
			return Find(mTables.promises, p => p.uid == uid);
		}

		// ---- stages and dungeons -----------------------------------------------------------

		public MsgStage GetStage(uint uid)
		{
			return Find(mTables.stages, s => s.uid == uid);
		}

		public MsgSubStage GetSubStage(uint uid)
		{
			return Find(mTables.sub_stages, s => s.uid == uid);
		}

		public List<uint> GetStageUids(BattleType type, bool includeLocked)
		{
			// Stages of that battle type in table order.
			return mTables.stages.Where(s => s.battle_type == type).Select(s => s.uid).ToList();
		}

		public MsgStageMonsterGroup GetStageMonsterGroup(uint uid)
		{
			return Find(mTables.stage_monster_groups, g => g.uid == uid);
		}

		public MsgStageMonster GetStageMonster(uint uid, bool quiet = false)
		{
			MsgStageMonster monster = Find(mTables.stage_monsters, m => m.uid == uid);
			// Logs only when the lookup misses and quiet is false.
			if (monster == null && !quiet)
			{
				Debug.LogWarning("GameDataManager: no stage monster " + uid);
			}
			return monster;
		}

		/// <summary>The sub stage (or the first sub stage of the stage) of that uid at a difficulty, or null.</summary>
		public StageLinkItem GetStageLinkItem(uint uid, StageDifficultyType difficulty)
		{
			// The uid is tried first as a sub stage uid, in which case that sub stage is used
			// whatever its own difficulty.
			MsgSubStage subStage = GetSubStage(uid);
			if (subStage == null)
			{
				MsgStage owner = GetStage(uid);
				if (owner != null)
				{
					// Otherwise it is tried as a stage uid, taking the first sub stage of that
					// stage at the requested difficulty.
					subStage = mTables.sub_stages.FirstOrDefault(s => s.stage == owner.uid && s.difficulty == difficulty);
				}
			}
			if (subStage == null)
			{
				return null;
			}
			StageLinkItem item = new StageLinkItem();
			item.subStage = subStage;
			// The stage comes from the sub stage's own stage field and may be null.
			item.stage = GetStage(subStage.stage);
			// Always the requested difficulty, even when the sub stage came from the first lookup
			// with a difficulty of its own.
			item.difficulty = difficulty;
			return item;
		}

		/// <summary>Notes the difficulty that the user goes to a stage at; the clears are counted by the server (GetClearCount).</summary>
		public void UpdateUserStageDifficulty(uint stageUid, StageDifficultyType difficulty, bool counted = false)
		{
			// The last write for a stage wins, and entries last only as long as this manager.
			mUserStageDifficulty[stageUid] = difficulty;
		}

		/// <summary>The difficulty that the user last went to the stage at (easy when none is noted).</summary>
		public StageDifficultyType GetUserStageDifficulty(uint stageUid)
		{
			StageDifficultyType difficulty;
			// A stage with no noted difficulty reads as SDT_EASY.
			return mUserStageDifficulty.TryGetValue(stageUid, out difficulty) ? difficulty : StageDifficultyType.SDT_EASY;
		}

		public MsgDungeonStage GetDungeonStage(uint uid)
		{
			return Find(mTables.dungeon_stages, d => d.uid == uid);
		}

		public MsgDungeonSubStage GetDungeonSubStage(uint uid)
		{
			return Find(mTables.dungeon_sub_stages, d => d.uid == uid);
		}

		public MsgDungeonStage GetDungeonStageByOpenDay(BattleType type, MsgGeneralDungeonStageInfo.OpenDay day)
		{
			// The first dungeon of the type whose open days list contains day; dungeons without
			// generalDungeonStageInfo are skipped.
			return Find(mTables.dungeon_stages, d => d.battle_type == type && d.generalDungeonStageInfo != null && d.generalDungeonStageInfo.open_days.Contains(day));
		}

		public MsgDungeonStage GetMagicDungeonStageByElement(MonsterElementType element)
		{
			// Matches on element alone, whatever the dungeon's battle type.
			return Find(mTables.dungeon_stages, d => d.element == element);
		}

		/// <summary>The gold dungeon's first sub stage.</summary>
		public MsgDungeonSubStage GetGoldDungeonSubStage()
		{
			// Resolves the key "gold.dungeon" through the uids table; a missing key turns into uid
			// 0 before the stage lookup.
			MsgDungeonStage gold = GetDungeonStage(GetUidByString("gold.dungeon"));
			// A gold stage with no sub stages answers null rather than indexing an empty list.
			return gold != null && gold.substages.Count > 0 ? GetDungeonSubStage(gold.substages[0]) : null;
		}

		/// <summary>True if the dungeon is open today: no open days means every day.</summary>
		public bool IsAvailableDungeonByStage(MsgDungeonStage stage)
		{
			if (stage == null)
			{
				return false;
			}
			if (stage.generalDungeonStageInfo == null || stage.generalDungeonStageInfo.open_days.Count == 0)
			{
				return true;
			}
			// Uses the UTC day, not the device's local day.
			DayOfWeek day = DateTime.UtcNow.DayOfWeek;
			bool weekend = day == DayOfWeek.Saturday || day == DayOfWeek.Sunday;
			foreach (MsgGeneralDungeonStageInfo.OpenDay open in stage.generalDungeonStageInfo.open_days)
			{
				// Any one matching entry opens the dungeon: WEEKEND matches on Saturday and Sunday
				// UTC, and ANYTIME matches every day.
				if (open == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_ANYTIME
					|| (open == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SAT && day == DayOfWeek.Saturday)
					|| (open == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SUN && day == DayOfWeek.Sunday)
					|| (open == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_WEEKEND && weekend))
				{
					return true;
				}
			}
			return false;
		}

		private EncProto<MsgUserMonster> MakeBoss(uint stageMonsterUid)
		{
			// Both lookups are quiet; a missing stage monster or a missing monster answers null.
			MsgStageMonster boss = GetStageMonster(stageMonsterUid, true);
			MsgMonster monster = boss != null ? GetMonster(boss.monster_uid, true) : null;
			if (monster == null)
			{
				return null;
			}
			// Level and grade come from the stage monster row, and its hp overrides the display
			// monster's.
			MsgUserMonster userMonster = ConvertToDisplayMonster(monster, boss.lev, boss.grade);
			userMonster.hp = boss.hp;
			// Each call wraps a newly built monster, so bosses are not shared between calls.
			return new EncProto<MsgUserMonster>(userMonster, false);
		}

		public EncProto<MsgUserMonster> GetBossInLastBattle(MsgDungeonSubStage subStage)
		{
			// All three boss getters answer null for a null sub stage and otherwise build from its
			// boss_monster field.
			return subStage != null ? MakeBoss(subStage.boss_monster) : null;
		}

		public EncProto<MsgUserMonster> GetBossUserMonsterByLupinDungeonSubStage(MsgLupinDungeonSubStage subStage)
		{
			return subStage != null ? MakeBoss(subStage.boss_monster) : null;
		}

		public EncProto<MsgUserMonster> GetClanBossUserMonsterByClanSubStage(MsgClanSubStage subStage)
		{
			return subStage != null ? MakeBoss(subStage.boss_monster) : null;
		}

		public MsgLupinDungeonSeason GetCurrLupinDungeonSeason()
		{
			ulong now = NowUnix();
			// Half-open [open_date, close_date) on the current UTC clock; the first open season in
			// list order wins.
			return Find(mTables.lupin_dungeon_seasons, s => s.open_date <= now && now < s.close_date);
		}

		public MsgLupinDungeonStage GetLupinDungeonStage(uint uid)
		{
			return Find(mTables.lupin_dungeon_stages, s => s.uid == uid);
		}

		public MsgLupinDungeonSubStage GetLupinDungeonSubStage(uint uid)
		{
			return Find(mTables.lupin_dungeon_sub_stages, s => s.uid == uid);
		}

		public MsgLupinDungeonBattleReward GetLupinDungeonBattleReward(uint uid, uint rewardGrade)
		{
			// Both the uid and the reward grade must match.
			return Find(mTables.lupin_dungeon_battle_rewards, r => r.uid == uid && r.reward_grade == rewardGrade);
		}

		public Dictionary<uint, MsgExplorationSubData> GetExplorationSubDatas()
		{
			// Builds a new dictionary on every call; a repeated uid makes ToDictionary throw.
			return mTables.exploration_sub_datas.ToDictionary(d => d.uid);
		}

		public MsgLinkBonus GetLinkBonusItem(uint uid)
		{
			return Find(mTables.link_bonuses, l => l.uid == uid);
		}

		public List<uint> GetLinkBonusItemUids(MsgLinkBonus.LinkBonusType linkType)
		{
			// Uids of every link bonus of that type, in table order.
			return mTables.link_bonuses.Where(l => l.link_bonus_type == linkType).Select(l => l.uid).ToList();
		}

		// ---- clan ----------------------------------------------------------------------------

		public MsgClanEmblemData GetClanEmblem(uint uid)
		{
			return Find(mTables.clan_emblems, e => e.uid == uid);
		}

		/// <summary>The free emblems, or with extra true the ones bought.</summary>
		/// <summary>The free emblems (true) or the ones bought with clan coins (false).</summary>
		public List<MsgClanEmblemData> GetAllClanEmblems(bool free)
		{
			// Selects the emblems whose is_free equals the argument exactly.
			return mTables.clan_emblems.Where(e => e.is_free == free).ToList();
		}

		public MsgClanSeason GetCurrentClanSeason()
		{
			ulong now = NowUnix();
			// Half-open [start_date, end_date) on the current UTC clock.
			return Find(mTables.clan_seasons, s => s.start_date <= now && now < s.end_date);
		}

		public MsgClanSeason GetCurrentOrUpcomingSeason()
		{
			ulong now = NowUnix();
			// Any season not yet over, earliest start first: with seasons [100, 200) and [300,
			// 400), now 250 picks the second and now 150 picks the first.
			return mTables.clan_seasons.Where(s => now < s.end_date).OrderBy(s => s.start_date).FirstOrDefault();
		}

		/// <summary>True while a clan season runs.</summary>
		/// <summary>Whether a clan season runs now; without one, showMessage toasts that it has ended and closeDialogs closes the open dialogs.</summary>
		public bool CheckClanSeason(bool showMessage = false, bool closeDialogs = false)
		{
			// A running season returns at once, so the toast and the dialog clearing happen only
			// when there is none.
			if (GetCurrentClanSeason() != null)
			{
				return true;
			}
			if (showMessage)
			{
				// The message text is read from StringTable by that key.
				Toast.Show(StringTable.Get("ustr.clan.season.end"));
			}
			if (closeDialogs)
			{
				Dialog.Clear();
			}
			return false;
		}

		private static long Seconds(MsgClanSeasonBattle.BattleTime time)
		{
			// Seconds since midnight: h 1, m 2, s 3 gives 3723.
			return time.h * 3600L + time.m * 60L + time.s;
		}

		/// <summary>Seconds from the start of the week (Sunday 0:00) of a phase's open or close time.</summary>
		private static long WeekSeconds(MsgClanSeasonBattle battle, MsgClanSeasonBattle.BattleTime time)
		{
			// Adds whole days from battle_day; day 2 at 20:00 gives 172800 plus 72000, that is
			// 244800.
			return battle.battle_day * 86400L + Seconds(time);
		}

		/// <summary>Now in the clan's time zone (hours from UTC), as seconds from the start of the week.</summary>
		private static long ClanWeekSeconds(double timezone)
		{
			// The offset is added to UTC in hours and may be fractional, such as 5.5.
			DateTime local = DateTime.UtcNow.AddHours(timezone);
			// DayOfWeek numbers Sunday as 0 through Saturday as 6, so the result lies in [0,
			// 604800) and matches WeekSeconds when battle_day 0 is Sunday.
			return (int)local.DayOfWeek * 86400L + (long)local.TimeOfDay.TotalSeconds;
		}

		/// <summary>The phase of the current season running now in the clan's time zone (hours from UTC), or null.</summary>
		public MsgClanSeasonBattle GetCurrentClanVsSeasonBattle(double timezone)
		{
			MsgClanSeason season = GetCurrentClanSeason();
			if (season == null)
			{
				return null;
			}
			long now = ClanWeekSeconds(timezone);
			// A phase runs over [open, close) in week seconds; the comparison does not wrap around
			// the end of the week.
			return season.battles.FirstOrDefault(b => WeekSeconds(b, b.open_time) <= now && now < WeekSeconds(b, b.close_time));
		}

		/// <summary>The next phase to open (in UTC), wrapping to the next week, or null without a season.</summary>
		public MsgClanSeasonBattle GetNextClanVsSeasonBattle()
		{
			MsgClanSeason season = GetCurrentOrUpcomingSeason();
			if (season == null || season.battles.Count == 0)
			{
				return null;
			}
			// Always measured in UTC, with offset 0.
			long now = ClanWeekSeconds(0);
			const long week = 7L * 86400;
			// Sorts by the distance forward to each open time, kept non-negative by adding a week
			// before the second remainder. Tuesday 10:00 is 208800; a Monday 0:00 open at 86400
			// gives -122400, then 482400, about 5.6 days ahead. A phase opening exactly now scores
			// 0 and wins.
			return season.battles.OrderBy(b => ((WeekSeconds(b, b.open_time) - now) % week + week) % week).First();
		}

		public uint GetCurrClanVsPhaseIdx(double timezone)
		{
			MsgClanSeasonBattle battle = GetCurrentClanVsSeasonBattle(timezone);
			// No running phase answers index 0.
			return battle != null ? battle.phase_idx : 0;
		}

		/// <summary>The phase that closed last in the clan's time zone, or 0.</summary>
		public uint GetPrevClanVsPhaseIdx(double timezone)
		{
			// Uses the running season only, not an upcoming one, and answers 0 without it or
			// without phases.
			MsgClanSeason season = GetCurrentClanSeason();
			if (season == null || season.battles.Count == 0)
			{
				return 0;
			}
			long now = ClanWeekSeconds(timezone);
			const long week = 7L * 86400;
			// Sorts by the distance back from now to each close time, wrapped the same way, so the
			// most recently closed phase wins, reaching into the previous week if needed; a phase
			// closing exactly now scores 0.
			MsgClanSeasonBattle prev = season.battles.OrderBy(b => ((now - WeekSeconds(b, b.close_time)) % week + week) % week).First();
			return prev.phase_idx;
		}

		public MsgArenaGrade GetArenaGradeByWinningPoint(uint winningPoint)
		{
			// The highest threshold not above the points: with thresholds 0, 100 and 300, 250
			// points gives the 100 grade; points below every threshold give null.
			return mTables.arena_grades.Where(g => g.min_winning_point <= winningPoint).OrderByDescending(g => g.min_winning_point).FirstOrDefault();
		}

		public MsgArenaGrade GetChampionArenaGrade()
		{
			// The first row flagged as champion in table order.
			return Find(mTables.arena_grades, g => g.is_champion);
		}

		// ---- seasons and events ------------------------------------------------------------

		public MsgContractorSeason GetContractorSeasonByUid(uint uid)
		{
			return Find(mTables.contractor_seasons, s => s.uid == uid);
		}

		public MsgDailyBonusSeason GetDailyBonusSeason(DateTime time)
		{
			ulong t = ToUnix(time);
			// The time goes through ToUnix, then a half-open [start_date, end_date) check.
			return Find(mTables.daily_bonus_seasons, s => s.start_date <= t && t < s.end_date);
		}

		public MsgDailyBonusSeason GetDailyBonusSeason(uint uid)
		{
			return Find(mTables.daily_bonus_seasons, s => s.uid == uid);
		}

		/// <summary>The season count seasons after season in the table, or null.</summary>
		public MsgDailyBonusSeason GetNextDailyBonusSeason(MsgDailyBonusSeason season, int count)
		{
			// Sorted by start_date, so next follows the calendar order rather than table order.
			List<MsgDailyBonusSeason> ordered = mTables.daily_bonus_seasons.OrderBy(s => s.start_date).ToList();
			// IndexOf compares by reference, so season must be a row from this table. With season
			// at sorted index 2, count 1 gives index 3 and count -1 gives index 1; a season not
			// found gives -1 before count is added.
			int idx = ordered.IndexOf(season) + count;
			// Any index outside the list answers null.
			return idx >= 0 && idx < ordered.Count ? ordered[idx] : null;
		}

		public MsgDailyBonus GetDailyBonus(uint uid)
		{
			return Find(mTables.daily_bonuses, b => b.uid == uid);
		}

		public MsgCaptureFestivalRawData GetCaptureFestivalRawData(uint uid)
		{
			return Find(mTables.capture_festivals, f => f.festival_uid == uid);
		}

		/// <summary>The monsters that can be caught in the capture festival.</summary>
		public List<MsgMonster> GetCachedCaptureFestivalMonsters()
		{
			// Only the first festival row is read, whatever festival is running.
			MsgCaptureFestivalRawData festival = mTables.capture_festivals.FirstOrDefault();
			if (festival == null)
			{
				return new List<MsgMonster>();
			}
			// Monster uids with no monster row are dropped without a log.
			return festival.monster_uids.Select(uid => GetMonster(uid, true)).Where(m => m != null).ToList();
		}

		public MsgCaptureFestivalRankReward GetCaptureFestivalRankReward(uint uid)
		{
			return Find(mTables.capture_festival_rank_rewards, r => r.uid == uid);
		}

		public MsgCaptureFestivalTicketCondition GetCaptureFestivalTicketCondition(uint uid)
		{
			return Find(mTables.capture_festival_ticket_conditions, c => c.uid == uid);
		}

		public List<MsgCaptureFestivalTicketCondition> GetCaptureFestivalTicketConditions(MsgCaptureFestivalTicketCondition.TicketConditionType type, MsgCaptureFestivalTicketCondition.TicketConditionActor actor)
		{
			// Sorted ascending by count, which GetNextCaptureFestivalTicketCondition relies on to
			// find the next step.
			return mTables.capture_festival_ticket_conditions.Where(c => c.type == type && c.actor == actor).OrderBy(c => c.count).ToList();
		}

		/// <summary>The first condition of that type and actor whose score is above score, or null.</summary>
		public MsgCaptureFestivalTicketCondition GetNextCaptureFestivalTicketCondition(MsgCaptureFestivalTicketCondition.TicketConditionType type, MsgCaptureFestivalTicketCondition.TicketConditionActor actor, uint score)
		{
			// Strictly greater, so a score equal to a step moves on: with counts 10, 20 and 30, a
			// score of 20 gives the 30 step and a score of 30 gives null.
			return GetCaptureFestivalTicketConditions(type, actor).FirstOrDefault(c => c.count > score);
		}

		public MsgSuperEvolutionFestivalRawData GetSEFRawData(uint uid)
		{
			return Find(mTables.sef_festivals, f => f.uid == uid);
		}

		public MsgSuperEvolutionFestivalReward GetSEFRewardData(uint uid)
		{
			return Find(mTables.sef_rewards, r => r.uid == uid);
		}

		public List<MsgSuperEvolutionFestivalReward> GetSEFRewardDatas(MsgSuperEvolutionFestivalReward.Type type, MsgSuperEvolutionFestivalReward.Actor actor)
		{
			// Sorted ascending by count so GetSEFNextRewardData can take the first one above.
			return mTables.sef_rewards.Where(r => r.type == type && r.actor == actor).OrderBy(r => r.count).ToList();
		}

		public MsgSuperEvolutionFestivalReward GetSEFNextRewardData(MsgSuperEvolutionFestivalReward.Type type, MsgSuperEvolutionFestivalReward.Actor actor, uint count)
		{
			// Strictly greater, as with the capture festival: count 20 with rewards at 10, 20 and
			// 30 gives the 30 reward.
			return GetSEFRewardDatas(type, actor).FirstOrDefault(r => r.count > count);
		}

		public MsgEventFestivalData GetEventFestivalData(uint uid)
		{
			return Find(mTables.event_festivals, f => f.uid == uid);
		}

		/// <summary>The event festival running now, as the user's festival entry, or null.</summary>
		public MsgUserEventFestival GetCurrEventFestival()
		{
			ulong now = NowUnix();
			// Half-open [start_date, end_date) on the current UTC clock.
			MsgEventFestivalData data = Find(mTables.event_festivals, f => f.start_date <= now && now < f.end_date);
			if (data == null)
			{
				return null;
			}
			MsgUserEventFestival festival = UserDataManager.instance.UserEventFestival;
			// The user's stored entry is reused only when it belongs to this same festival, so its
			// progress is kept.
			if (festival != null && festival.festival_uid == data.uid)
			{
				return festival;
			}
			// Otherwise a new entry with only the uid and dates filled is returned; it is not
			// stored anywhere.
			festival = new MsgUserEventFestival();
			festival.festival_uid = data.uid;
			festival.start_date = data.start_date;
			festival.end_date = data.end_date;
			return festival;
		}

		public List<uint> GetCurrEventFestivalQuestUids(uint festivalUid)
		{
			MsgEventFestivalData data = GetEventFestivalData(festivalUid);
			// ToList hands out a copy; an unknown festival gives an empty list.
			return data != null ? data.quest_uids.ToList() : new List<uint>();
		}

		/// <summary>The season open at time (the user's local unix time).</summary>
		public MsgMonthlyMonsterSeasonData GetMonthlyMonsterSeasonData(long time)
		{
			ulong t = (ulong)time;
			// The signed time is cast to ulong before the half-open [open_date, close_date) check.
			return Find(mTables.monthly_monster_seasons, s => s.open_date <= t && t < s.close_date);
		}

		public List<MsgMonthlyMonsterData> GetAllMonthlyMonsterDatas(uint groupUid, bool showLog = true)
		{
			MsgMonthlyMonsterGroupData group = Find(mTables.monthly_monster_groups, g => g.uid == groupUid);
			// A missing group logs unless showLog is false and then answers an empty list.
			if (group == null)
			{
				if (showLog)
				{
					Debug.LogWarning("GameDataManager: no monthly monster group " + groupUid);
				}
				return new List<MsgMonthlyMonsterData>();
			}
			// ToList copies the group's list, so callers may filter or change it freely.
			return group.monthly_monsters.ToList();
		}

		/// <summary>The monthly monsters of the group already released at time.</summary>
		public List<MsgMonthlyMonsterData> GetValidMonthlyMonsterDatas(uint groupUid, long time, bool showLog = true)
		{
			ulong t = (ulong)time;
			// Keeps entries whose release_date is at or before the time.
			return GetAllMonthlyMonsterDatas(groupUid, showLog).Where(m => m.release_date <= t).ToList();
		}

		public List<MsgMonthlyMonsterReward> GetMonthlyMonsterRewardData(uint uid)
		{
			MsgMonthlyMonsterRewardData data = Find(mTables.monthly_monster_rewards, r => r.uid == uid);
			// A copy of the row's rewards, or an empty list when the uid is unknown.
			return data != null ? data.monthly_monster_rewards.ToList() : new List<MsgMonthlyMonsterReward>();
		}

		public MsgBingoSeason GetBingoSeason(DateTime time)
		{
			ulong t = ToUnix(time);
			// The time goes through ToUnix, then a half-open [start_date, end_date) check.
			return Find(mTables.bingo_seasons, s => s.start_date <= t && t < s.end_date);
		}

		public MsgBingoSeason GetBingoSeason(uint uid)
		{
			return Find(mTables.bingo_seasons, s => s.uid == uid);
		}

		public MsgBingoSetData GetBingoSetData(uint bingoUid, int set)
		{
			// Both the bingo uid and the set number must match.
			return Find(mTables.bingo_sets, s => s.bingo_uid == bingoUid && s.set == set);
		}

		public MsgBingoTimeData GetBingoTimeData(int phase)
		{
			// The first time row of that phase in table order.
			return Find(mTables.bingo_times, t => t.phase == phase);
		}

		public MsgBingoCompleteEvent GetBingoCompleteEvent(uint uid)
		{
			return Find(mTables.bingo_complete_events, e => e.uid == uid);
		}
	}
}
