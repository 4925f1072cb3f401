/*
 * Wraps PlayerPrefs in typed getters and setters, so every setting and every "already shown" mark
 * is read and written by key on each access. Nothing is cached here except the run-only expire
 * times. Booleans are stored as the ints 1 or 0, ulong and long values as decimal strings, and
 * dates as UTC tick counts. A missing or unparsable value reads as false, 0 or DateTime.MinValue,
 * so a fresh install starts with every tutorial and notice unseen. The single instance is created
 * on first use of the instance getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
	/// <summary>
	/// The player's local settings and the "already shown" marks of notices and tutorials, kept in PlayerPrefs.
	/// </summary>
	public class SettingDataManager
	{
		/// <summary>Languages the texts exist in; the first is the fallback.</summary>
		public static readonly List<string> SupportLanguage = new List<string> { "en", "ko" };

		private static SettingDataManager sInstance;

		public static SettingDataManager instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new SettingDataManager();
				}
				return sInstance;
			}
		}

		private static bool GetBool(string key)
		{
			// Any nonzero int reads as true; an absent key defaults to 0 and so reads false.
			return PlayerPrefs.GetInt(key, 0) != 0;
		}

		private static void SetBool(string key, bool value)
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		private static ulong GetULong(string key)
		{
			ulong value;
			// Stored as a string because PlayerPrefs has no 64-bit integer type; a missing key
			// yields "0", and text that does not parse also falls back to 0.
			return ulong.TryParse(PlayerPrefs.GetString(key, "0"), out value) ? value : 0;
		}

		private static void SetULong(string key, ulong value)
		{
			PlayerPrefs.SetString(key, value.ToString());
		}

		private static long GetLong(string key)
		{
			long value;
			return long.TryParse(PlayerPrefs.GetString(key, "0"), out value) ? value : 0;
		}

		private static void SetLong(string key, long value)
		{
			PlayerPrefs.SetString(key, value.ToString());
		}

		private static DateTime GetDate(string key)
		{
			long ticks = GetLong(key);
			// Ticks of 0 or less, including an absent key, mean never and give DateTime.MinValue;
			// stored ticks always come back with the UTC kind.
			return ticks > 0 ? new DateTime(ticks, DateTimeKind.Utc) : DateTime.MinValue;
		}

		private static void SetDate(string key, DateTime value)
		{
			// Only Ticks is stored and GetDate labels the result UTC, so callers pass UTC times;
			// the kind of the saved value is not kept.
			SetLong(key, value.Ticks);
		}

		// ---- device and language ---------------------------------------------------------

		/// <summary>The text language: the one chosen, else "en".</summary>
		public string UserLanuage
		{
			get
			{
				// An unsaved choice gives "en"; a saved code that is not in SupportLanguage also
				// falls back to "en" rather than being returned.
				string lang = PlayerPrefs.GetString("UserLanguage", SupportLanguage[0]);
				return SupportLanguage.Contains(lang) ? lang : SupportLanguage[0];
			}
		}

		public string FontName
		{
			// Comes from the game data's "font.name" setting, not from PlayerPrefs.
			get { return GameDataManager.GetSetting("font.name").v_str; }
		}

		/// <summary>0 low, 1 high.</summary>
		public int RenderQuality
		{
			// An unsaved quality defaults to 1, the high setting.
			get { return PlayerPrefs.GetInt("RenderQuality", 1); }
		}

		/// <summary>True where the machine has less memory than the setting "low.memory.device.mb".</summary>
		public bool IsLowMemoryDevice
		{
			get
			{
				// Total available bytes are divided down to whole megabytes before the comparison,
				// for example 3221225472 bytes give 3072.
				long mb = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024);
				return mb < GameDataManager.GetSetting("low.memory.device.mb").v_int;
			}
		}

		// ---- tutorials already shown -----------------------------------------------------

		public bool ShowTutorialSuperEvolution { get { return GetBool("ShowTutorialSuperEvolution"); } set { SetBool("ShowTutorialSuperEvolution", value); } }
		/// <summary>
		/// Each tutorial flag is false until its setter stores true, and stays set across runs.
		/// </summary>
		public bool ShowTutorialStarEssence { get { return GetBool("ShowTutorialStarEssence"); } set { SetBool("ShowTutorialStarEssence", value); } }
		public bool ShowTutorialStoneDivide { get { return GetBool("ShowTutorialStoneDivide"); } set { SetBool("ShowTutorialStoneDivide", value); } }
		public bool ShowTutorialStoneCombine { get { return GetBool("ShowTutorialStoneCombine"); } set { SetBool("ShowTutorialStoneCombine", value); } }
		public bool ShowTutorialExploration { get { return GetBool("ShowTutorialExploration"); } set { SetBool("ShowTutorialExploration", value); } }
		public bool ShowTutorialDragonDungeon { get { return GetBool("ShowTutorialDragonDungeon"); } set { SetBool("ShowTutorialDragonDungeon", value); } }
		public bool ShowTutorialCostumeShopCollectionPopUp { get { return GetBool("ShowTutorialCostumeShopCollectionPopUp"); } set { SetBool("ShowTutorialCostumeShopCollectionPopUp", value); } }
		public bool ShowTutorialClanBattleEffect { get { return GetBool("ShowTutorialClanBattleEffect"); } set { SetBool("ShowTutorialClanBattleEffect", value); } }
		public bool ShowSuperStoneCombine { get { return GetBool("ShowSuperStoneCombine"); } set { SetBool("ShowSuperStoneCombine", value); } }
		public bool HasUserSeenBingoEvent { get { return GetBool("HasUserSeenBingoEvent"); } set { SetBool("HasUserSeenBingoEvent", value); } }

		/// <summary>The capture festival season whose eve, capture or finale tutorial was shown.</summary>
		public ulong ShowTutorialCaptureFestivalEve { get { return GetULong("ShowTutorialCaptureFestivalEve"); } set { SetULong("ShowTutorialCaptureFestivalEve", value); } }
		/// <summary>
		/// These hold a season id rather than a flag: 0 until a tutorial was shown, then the id of
		/// the season it was shown for.
		/// </summary>
		public ulong ShowTutorialCaptureFestivalCapture { get { return GetULong("ShowTutorialCaptureFestivalCapture"); } set { SetULong("ShowTutorialCaptureFestivalCapture", value); } }
		public ulong ShowTutorialCaptureFestivalFinale { get { return GetULong("ShowTutorialCaptureFestivalFinale"); } set { SetULong("ShowTutorialCaptureFestivalFinale", value); } }

		// ---- notices already shown ---------------------------------------------------------

		public ulong LastCaptureFestivalRankReward { get { return GetULong("LastCaptureFestivalRankReward"); } set { SetULong("LastCaptureFestivalRankReward", value); } }
		/// <summary>
		/// Each notice mark keeps the id or serial of the last one shown; 0 means none shown yet.
		/// </summary>
		public ulong LastShowEFId { get { return GetULong("LastShowEFId"); } set { SetULong("LastShowEFId", value); } }
		public ulong LastShowSEFEveId { get { return GetULong("LastShowSEFEveId"); } set { SetULong("LastShowSEFEveId", value); } }
		public ulong LastShowSEFFestivalId { get { return GetULong("LastShowSEFFestivalId"); } set { SetULong("LastShowSEFFestivalId", value); } }
		/// <summary>
		/// The uint marks are written from a uint through the ulong string store and cast back on
		/// reading.
		/// </summary>
		public uint LastShowMonthlyMonsterSeasonFullscene { get { return (uint)GetULong("LastShowMonthlyMonsterSeasonFullscene"); } set { SetULong("LastShowMonthlyMonsterSeasonFullscene", value); } }
		public uint LastShowMonthlyMonsterQuest { get { return (uint)GetULong("LastShowMonthlyMonsterQuest"); } set { SetULong("LastShowMonthlyMonsterQuest", value); } }
		public uint LastShowMonthlyMonsterBonusInfoSeq { get { return (uint)GetULong("LastShowMonthlyMonsterBonusInfoSeq"); } set { SetULong("LastShowMonthlyMonsterBonusInfoSeq", value); } }
		public long LastCheckDayMonthlyMonster { get { return GetLong("LastCheckDayMonthlyMonster"); } set { SetLong("LastCheckDayMonthlyMonster", value); } }
		public uint LastReviveMonsterUID { get { return (uint)GetULong("LastReviveMonsterUID"); } set { SetULong("LastReviveMonsterUID", value); } }
		public long LastDarkContractPreShowLevel { get { return GetLong("LastDarkContractPreShowLevel"); } set { SetLong("LastDarkContractPreShowLevel", value); } }
		public uint LastClanWallBoardSerial { get { return (uint)GetULong("LastClanWallBoardSerial"); } set { SetULong("LastClanWallBoardSerial", value); } }
		public long LastClanWallBoardShowDate { get { return GetLong("LastClanWallBoardShowDate"); } set { SetLong("LastClanWallBoardShowDate", value); } }
		public long LastClanLoginBonusShowDate { get { return GetLong("LastClanLoginBonusShowDate"); } set { SetLong("LastClanLoginBonusShowDate", value); } }
		public long LastEnterDateForFriend { get { return GetLong("LastEnterDateForFriend"); } set { SetLong("LastEnterDateForFriend", value); } }
		/// <summary>
		/// Kept as plain strings: the Lupin stage defaults to empty text, and the two CVC marks
		/// default to "0".
		/// </summary>
		public string LastestLupinDungeonSelectStage { get { return PlayerPrefs.GetString("LastestLupinDungeonSelectStage", ""); } set { PlayerPrefs.SetString("LastestLupinDungeonSelectStage", value); } }
		public string LastestCVCStartSeasonAndPhase { get { return PlayerPrefs.GetString("LastestCVCStartSeasonAndPhase", "0"); } set { PlayerPrefs.SetString("LastestCVCStartSeasonAndPhase", value); } }
		public string LastestCVCResultSeasonAndPhase { get { return PlayerPrefs.GetString("LastestCVCResultSeasonAndPhase", "0"); } set { PlayerPrefs.SetString("LastestCVCResultSeasonAndPhase", value); } }

		// ---- last choices in dialogs -------------------------------------------------------

		public int LASTFORGECOUNT { get { return PlayerPrefs.GetInt("LASTFORGECOUNT", 1); } set { PlayerPrefs.SetInt("LASTFORGECOUNT", value); } }
		/// <summary>
		/// The dialog counts default to 1 when never saved; the skill book filter below defaults to
		/// 0.
		/// </summary>
		public int LASTUPGRADECOUNT { get { return PlayerPrefs.GetInt("LASTUPGRADECOUNT", 1); } set { PlayerPrefs.SetInt("LASTUPGRADECOUNT", value); } }
		public int LAST_SELECTED_SKILLBOOK_FUSION_FILTER { get { return PlayerPrefs.GetInt("LAST_SELECTED_SKILLBOOK_FUSION_FILTER", 0); } set { PlayerPrefs.SetInt("LAST_SELECTED_SKILLBOOK_FUSION_FILTER", value); } }

		// ---- times before asking the server again (this run only) --------------------------

		public DateTime ExpireDateCVCHistoryAttack { get; set; }
		/// <summary>
		/// These are plain auto-properties, not PlayerPrefs: they start at DateTime.MinValue on
		/// each run and are lost on restart.
		/// </summary>
		public DateTime ExpireDateCVCHistoryDefence { get; set; }
		public DateTime ExpireDateGetCaptureFestivalMessage { get; set; }
		public DateTime ExpireDateGetSuperEvolutionFestivalMessage { get; set; }

		// ---- purchases in progress ---------------------------------------------------------

		/// <summary>Keeps a started purchase so it can be finished after a restart.</summary>
		public void SetLastPurchaseData(uint shopUid, ulong purchaseId, string productId)
		{
			// Two keys are written so the purchase can be found from either side. For shop 7 and
			// product "p", "PurchaseId.7" holds the purchase id and "PurchaseShopUid.p" holds 7.
			SetULong("PurchaseId." + shopUid, purchaseId);
			SetULong("PurchaseShopUid." + productId, shopUid);
		}

		public ulong GetPurchaseIdByShopUid(uint shopUid)
		{
			// Returns 0 when no purchase is kept for that shop.
			return GetULong("PurchaseId." + shopUid);
		}

		public void DeletePurchaseIdByShopUid(uint shopUid)
		{
			// Each mapping is deleted on its own; removing this key leaves the product-to-shop key
			// in place.
			PlayerPrefs.DeleteKey("PurchaseId." + shopUid);
		}

		public uint GetShopUidByProductId(string productId)
		{
			return (uint)GetULong("PurchaseShopUid." + productId);
		}

		public void DeleteShopUidByProductId(string productId)
		{
			PlayerPrefs.DeleteKey("PurchaseShopUid." + productId);
		}

		// ---- analytics funnel --------------------------------------------------------------

		private static string FunnelKey(FB_EVT evt, int dataNumber)
		{
			// A dataNumber of 0 or below gives a key without a number suffix. Event X with 3 gives
			// "FBFunnel.X.3", and with 0 gives "FBFunnel.X".
			return dataNumber > 0 ? string.Format("FBFunnel.{0}.{1}", evt, dataNumber) : "FBFunnel." + evt;
		}

		public bool IsSetFBFunnelEvent(FB_EVT evt, int dataNumber = 0)
		{
			return GetBool(FunnelKey(evt, dataNumber));
		}

		public void SetFBFunnelEvent(FB_EVT evt, int dataNumber = 0)
		{
			// Marks are only ever set to true; nothing here clears one, so each funnel step is
			// recorded once per install.
			SetBool(FunnelKey(evt, dataNumber), true);
		}

		// ---- exploration unlock effect -----------------------------------------------------

		/// <summary>
		/// True when an exploration area opened (its open_condition, a user level, reached) after the
		/// last one whose unlock effect was shown; expData is then the highest such area, else null.
		/// </summary>
		public bool IsWatchAbleExplorationUnlockEffect(out MsgExplorationSubData expData)
		{
			// The open level of the last area whose effect was shown, 0 before any; it is stored
			// in PlayerPrefs' int.
			uint lastSeen = (uint)PlayerPrefs.GetInt("LastLevelExploration", 0);
			long lev = UserDataManager.instance.User.Lev;
			// Picks the highest open_condition in the range (lastSeen, lev]. With lastSeen 10,
			// level 25 and areas opening at 10, 20 and 30, the area at 20 is chosen.
			expData = GameDataManager.instance.GetExplorationSubDatas().Values
				.Where(d => d.open_condition <= lev && d.open_condition > lastSeen)
				.OrderByDescending(d => d.open_condition).FirstOrDefault();
			return expData != null;
		}

		/// <summary>Marks the area's unlock effect as shown.</summary>
		public void SetLastLevelExploration(MsgExplorationSubData data)
		{
			// Stores the area's open level, so next time every area at or below it counts as
			// already shown.
			PlayerPrefs.SetInt("LastLevelExploration", (int)data.open_condition);
		}
	}
}
