/*
 * Wraps three kinds of boost (user item boosters, running server events and clan buffs) in
 * UserBoostInfo, which holds one BoostInfoType, value, expiry and pause window. The static helpers
 * build wrappers from the user's booster list and drop expired ones. EliminateRedundancy removes
 * pairs that overlap between a server event and an item booster of the same effect. Remaining time
 * is computed against GameTime.ServerUtcNow.
 */
using System.Collections.Generic;
using TelnezoRpg;

public class ClientUserBooster
{
	public enum BoostInfoType
	{
		None,
		SVREVT_BattleResultMonsterExp,
		SVREVT_BattleResultGold,
		SVREVT_IncreaseAppearMonsterByRareType,
		BOOST_BattleResultMonsterExp,
		BOOST_IncreaseAppearMonsterByRareType,
		CB_None,
		CB_GoldUp,
		CB_ExpUp,
		CB_ResultDamageUp,
		CB_RecevieDamageDown
	}

	public class UserBoostInfo
	{
		public enum BoosterTypes
		{
			UserItemBooster,
			EventBooster,
			ClanBuff
		}

		public BoosterTypes mBoosterType;

		private bool mIsBoost;

		private BoostInfoType type;

		public Protocol.MsgRunningServerEvent mServerEvent;

		public Protocol.MsgRunningServerEvent CurrServerEvent => mServerEvent;

		public BoostInfoType BoostType => type;

		public ulong ExpireDate
		{
			get;
			private set;
		}

		public ulong ApplyEventDate
		{
			get;
			private set;
		}

		public ulong EventEndDate
		{
			get;
		}

		public float BoostVal
		{
			get;
		}

		public uint StageUid
		{
			get;
		}

		/// <summary>
		/// Uses GetRemainTime without the pause adjustment.
		/// </summary>
		public bool IsExpired => GetRemainTime() <= 0;

		/// <summary>
		/// True while the server time lies within ApplyEventDate to EventEndDate, inclusive. Clan
		/// buffs set ApplyEventDate to 0 and EventEndDate to end_date, so they report paused until
		/// end_date.
		/// </summary>
		public bool IsPaused
		{
			get
			{
				ulong applyEventDate = ApplyEventDate;
				ulong eventEndDate = EventEndDate;
				ulong num = (ulong)GameTime.ServerUtcNow;
				bool flag = num >= applyEventDate;
				if (flag)
				{
					bool flag2 = num > eventEndDate;
					if (!flag2)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Event types other than the three checked leave type at None.
		/// </summary>
		public UserBoostInfo(Protocol.MsgRunningServerEvent lhs)
		{
			mBoosterType = BoosterTypes.EventBooster;
			mServerEvent = lhs;
			ExpireDate = lhs.end_date;
			ApplyEventDate = 0uL;
			EventEndDate = 0uL;
			BoostVal = lhs.val;
			StageUid = lhs.stage_uid;
			bool flag = lhs.event_type == Protocol.MsgRunningServerEvent.ServerEventType.battle_result_monster_exp;
			if (flag)
			{
				type = BoostInfoType.SVREVT_BattleResultMonsterExp;
			}
			else
			{
				bool flag2 = lhs.event_type == Protocol.MsgRunningServerEvent.ServerEventType.battle_result_gold;
				if (flag2)
				{
					type = BoostInfoType.SVREVT_BattleResultGold;
				}
				else
				{
					bool flag3 = lhs.event_type == Protocol.MsgRunningServerEvent.ServerEventType.inc_appear_monster_by_rare_type;
					if (flag3)
					{
						type = BoostInfoType.SVREVT_IncreaseAppearMonsterByRareType;
					}
				}
			}
		}

		public UserBoostInfo(Protocol.MsgUserBooster lhs)
		{
			mBoosterType = BoosterTypes.UserItemBooster;
			ExpireDate = lhs.expire_date;
			ApplyEventDate = lhs.apply_event_date;
			EventEndDate = lhs.event_end_date;
			StageUid = 0u;
			Protocol.MsgItem item = GameDataManager.instance.GetItem(lhs.booster_item_uid);
			bool flag = item != null;
			if (flag)
			{
				// BoostVal is the first booster value, or 0 when the list is empty. It also stays
				// 0 when the item is not found.
				BoostVal = ((item.booster.booster_values.Count != 0) ? item.booster.booster_values[0] : 0f);
			}
			bool flag2 = lhs != null;
			if (flag2)
			{
				mIsBoost = true;
				bool flag3 = lhs.booster_type == Protocol.BoosterType.battle_result_monster_exp;
				if (flag3)
				{
					type = BoostInfoType.BOOST_BattleResultMonsterExp;
				}
				else
				{
					bool flag4 = lhs.booster_type == Protocol.BoosterType.inc_appear_monster_by_rare_type;
					if (flag4)
					{
						type = BoostInfoType.BOOST_IncreaseAppearMonsterByRareType;
					}
				}
			}
		}

		public UserBoostInfo(Protocol.MsgUserClanBuffItem lhs)
		{
			mBoosterType = BoosterTypes.ClanBuff;
			BoostVal = lhs.buff.value;
			ExpireDate = lhs.end_date;
			ApplyEventDate = 0uL;
			EventEndDate = lhs.end_date;
			// Maps the buff type into the CB_ range by adding 5. A buff_type with value 2 gives 7,
			// CB_GoldUp.
			int num = (int)(lhs.buff.buff_type + 5);
			type = (BoostInfoType)num;
		}

		/// <summary>
		/// With applyEventPauseState, the pause length is taken off the expiry. For ExpireDate
		/// 1000, apply 200, end 500 and now 600, the result is 100 instead of 400. The result is
		/// clamped to 0 once the time has passed.
		/// </summary>
		public long GetRemainTime(bool applyEventPauseState = false)
		{
			ulong num = (ulong)GameTime.ServerUtcNow;
			ulong num2 = ExpireDate;
			if (applyEventPauseState)
			{
				ulong applyEventDate = ApplyEventDate;
				ulong eventEndDate = EventEndDate;
				bool flag = eventEndDate > applyEventDate;
				if (flag)
				{
					num2 -= eventEndDate - applyEventDate;
				}
			}
			bool flag2 = num > num2;
			if (flag2)
			{
				return 0L;
			}
			return (long)(num2 - num);
		}
	}

	/// <summary>
	/// Returns fresh wrappers for the unexpired boosters, or an empty list when the user has none.
	/// </summary>
	public static List<UserBoostInfo> GetActiveUserBoosters()
	{
		List<UserBoostInfo> list = new List<UserBoostInfo>();
		List<Protocol.MsgUserBooster> userBoosters = UserDataManager.instance.UserBoosters;
		bool flag = userBoosters != null;
		if (flag)
		{
			foreach (Protocol.MsgUserBooster item in userBoosters)
			{
				UserBoostInfo userBoostInfo = new UserBoostInfo(item);
				bool flag2 = !userBoostInfo.IsExpired;
				if (flag2)
				{
					list.Add(userBoostInfo);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Uses the same filter as GetActiveUserBoosters but returns the original protocol messages.
	/// </summary>
	public static List<Protocol.MsgUserBooster> GetRawActiveUserBoosters()
	{
		List<Protocol.MsgUserBooster> list = new List<Protocol.MsgUserBooster>();
		List<Protocol.MsgUserBooster> userBoosters = UserDataManager.instance.UserBoosters;
		bool flag = userBoosters != null;
		if (flag)
		{
			foreach (Protocol.MsgUserBooster item in userBoosters)
			{
				UserBoostInfo userBoostInfo = new UserBoostInfo(item);
				bool flag2 = !userBoostInfo.IsExpired;
				if (flag2)
				{
					list.Add(item);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Checks every ordered pair. Losers are gathered in a set and removed only after both loops
	/// finish, so indices stay valid during the scan. The set and Remove compare by reference.
	/// </summary>
	public static void EliminateRedundancy(List<UserBoostInfo> events)
	{
		HashSet<UserBoostInfo> hashSet = new HashSet<UserBoostInfo>();
		for (int i = 0; i < events.Count; i++)
		{
			BoostInfoType boostType = events[i].BoostType;
			for (int j = 0; j < events.Count; j++)
			{
				if (i == j)
				{
					continue;
				}
				BoostInfoType boostType2 = events[j].BoostType;
				if (boostType == BoostInfoType.SVREVT_BattleResultMonsterExp && boostType2 == BoostInfoType.BOOST_BattleResultMonsterExp)
				{
					// The server event wins only if it is at least as strong and not stage-bound.
					// Event 1.5 with stage 0 against item 1.2 drops the item; the same event with
					// stage 3 is dropped itself.
					if (events[i].BoostVal >= events[j].BoostVal && events[i].StageUid == 0)
					{
						hashSet.Add(events[j]);
					}
					else
					{
						hashSet.Add(events[i]);
					}
				}
				else if (boostType == BoostInfoType.SVREVT_IncreaseAppearMonsterByRareType && boostType2 == BoostInfoType.BOOST_IncreaseAppearMonsterByRareType)
				{
					// For rare-type appearance boosts, the server event is always the one removed.
					hashSet.Add(events[i]);
				}
			}
		}
		foreach (UserBoostInfo item in hashSet)
		{
			events.Remove(item);
		}
	}
}
