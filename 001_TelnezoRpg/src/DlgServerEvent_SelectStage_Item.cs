/*
 * Table cell that shows one boost: its colored title, its icon, the stage name or an all-stages
 * name, and a countdown in days, hours, minutes and seconds. SetData stores the boost and redraws
 * the cell, and the owning list then calls UpdateRemainTime once a second. Labels and the sprite
 * are looked up by child path in Awake, so the prefab must keep those paths.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgServerEvent_SelectStage_Item : MonoBehaviour
{
	UILabel mLblRegionName;
	UILabel mLblEventDesc;
	UISprite mSpIcon;
	UILabel mLblRemainTime;
	UIMakeCenter mMcRemain;
	/// <summary>
	/// Title color for each boost family; the booster and server-event versions of a family share a
	/// color.
	/// </summary>
	public readonly static Color CLR_EVT_RESULT_GOLD = new Color(1f, 212f / 255f, 40f / 255f);
	public readonly static Color CLR_EVT_RESULT_MONSTER_EXP = new Color(167f / 255f, 232f / 255f, 32f / 255f);
	public readonly static Color CLR_EVT_INC_RARE = new Color(52f / 255f, 200f / 255f, 188f / 255f);

	public const string ICON_EVT_RESULT_GOLD = "icon_evt_gold";
	public const string ICON_EVT_RESULT_MONSTER_EXP = "icon_evt_exp";
	public const string ICON_EVT_INC_RARE = "icon_evt_rara_prob";

	public const string ICON_BOOST_RESULT_MONSTER_EXP = "icon_support_exp";
	public const string ICON_BOOST_INC_RARE = "icon_support_rare_prob";

	ClientUserBooster.UserBoostInfo mEvent;

	void Awake()
	{
		Transform tr = transform;

		mLblRegionName = tr.Find("Item/Region").GetComponent<UILabel>();
		mLblEventDesc = tr.Find("Item/EventDesc").GetComponent<UILabel>();
		mSpIcon = tr.Find("Item/Icon").GetComponent<UISprite>();
		mLblRemainTime = tr.Find("RemainTime/Txt").GetComponent<UILabel>();
		mMcRemain = tr.Find("RemainTime").GetComponent<UIMakeCenter>();
	}

	void Start()
	{
		Refresh();
	}

	void Refresh()
	{
		if (mEvent != null)
		{
			if (mLblRegionName != null && mLblEventDesc != null)
			{
				// Color.clear marks a BoostType with no mapping; such boosts leave the title, icon
				// and region untouched.
				Color color = Color.clear;
				string iconName = string.Empty;
				switch (mEvent.BoostType)
				{
					case ClientUserBooster.BoostInfoType.SVREVT_BattleResultGold:
						color = CLR_EVT_RESULT_GOLD; iconName = ICON_EVT_RESULT_GOLD;
						break;
					case ClientUserBooster.BoostInfoType.SVREVT_BattleResultMonsterExp:
						color = CLR_EVT_RESULT_MONSTER_EXP; iconName = ICON_EVT_RESULT_MONSTER_EXP;
						break;
					case ClientUserBooster.BoostInfoType.SVREVT_IncreaseAppearMonsterByRareType:
						color = CLR_EVT_INC_RARE; iconName = ICON_EVT_INC_RARE;
						break;

					case ClientUserBooster.BoostInfoType.BOOST_BattleResultMonsterExp:
						color = CLR_EVT_RESULT_MONSTER_EXP; iconName = ICON_BOOST_RESULT_MONSTER_EXP;
						break;
					case ClientUserBooster.BoostInfoType.BOOST_IncreaseAppearMonsterByRareType:
						color = CLR_EVT_INC_RARE; iconName = ICON_BOOST_INC_RARE;
						break;
				}

				if (color != Color.clear)
				{
					mLblEventDesc.color = color;
					mLblEventDesc.text = ServerEventHelper.GetEventTitleString(mEvent);
					mSpIcon.spriteName = iconName;

					string strRegionName = string.Empty;
					// A StageUid of 0, a stage with no data or an empty stage name all show the
					// all-stages label.
					if (mEvent.StageUid > 0)
					{
						MsgStage stage = GameDataManager.instance.GetStage(mEvent.StageUid);
						if (stage != null)
						{
							strRegionName = StringTable.Get(stage.name);
						}
					}

					if (string.IsNullOrEmpty(strRegionName))
					{
						mLblRegionName.text = StringTable.Get("str.stage.name.all");
					}
					else
					{
						mLblRegionName.text = strRegionName;
					}
				}
			}


			// Reposition runs after the countdown text is updated.
			if (mMcRemain != null && mLblRemainTime != null)
			{
				UpdateRemainTime();
				mMcRemain.Reposition();
			}
		}
	}

	/// <summary>
	/// Stores the event and refreshes the labels; Start and UpdateRemainTime also fill them in.
	/// </summary>
	public void SetData(ClientUserBooster.UserBoostInfo evt)
	{
		if (evt != null)
		{
			mEvent = evt;
		}
		else
		{
			mEvent = null;
		}
		Refresh();
	}

	public void UpdateRemainTime()
	{
		if (mEvent != null)
		{
			// Server-event boosts are compared against server time converted to the user's local
			// time, and other boosts against server UTC directly, so ExpireDate must be in the
			// matching reference.
			long currSvrUtcTime = 0;
			if (mEvent.CurrServerEvent != null)
			{
				currSvrUtcTime = UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow); 
			}
			else
			{
				currSvrUtcTime = GameTime.ServerUtcNow;
			}

			long remainSec = (long)mEvent.ExpireDate - currSvrUtcTime;
			int day, hour, min, sec;
			// Splits the seconds into parts; 90061 gives 1 day, 1 h, 1 min and 1 s. An expired or
			// zero time shows all zeros.
			if (remainSec > 0)
			{
				day = (int)(remainSec / (3600 * 24));
				remainSec %= (3600 * 24);
				hour = (int)(remainSec / (3600));
				remainSec %= 3600;
				min = (int)(remainSec / 60);
				sec = (int)(remainSec % 60);
			}
			else
			{
				day = 0; hour = 0; min = 0; sec = 0;
			}

			// When less than a day is left, the three-value format without days is used.
			if (day == 0)
			{
				string fmt = StringTable.Get("ustr.quest.time.left.without.day");
				mLblRemainTime.text = string.Format(fmt, hour, min, sec);
			}
			else
			{
				string fmt = StringTable.Get("ustr.quest.time.left");
				mLblRemainTime.text = string.Format(fmt, day, hour, min, sec);
			}
		}
	}
}
