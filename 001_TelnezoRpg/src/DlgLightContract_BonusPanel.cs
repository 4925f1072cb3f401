/*
 * Shows progress on the user's light contract and handles claiming its daily rewards. SetData
 * stores the contract, fetches its daily bonus table, and redraws the character, name, gauge, ten
 * reward slots, contractor card and claim button. The claim button only sends a request. The
 * response handler replaces the contract, pops up the reward whose day equals the new day_cnt, and
 * redraws the gauge, rewards and button. After the last reward's popup closes, a success script
 * opens and SetOnDeleGetFinalBonus fires; DlgLightContract uses it to close itself. Both callbacks
 * default to no-op lambdas returning false, so the panel works even before its owner wires them.
 */
using Clover;
using Protocol;
using System.Linq;
using UnityEngine;

public class DlgLightContract_BonusPanel : MonoBehaviour
{
	public delegate bool OnDeleUpdateCharacter(string textureName);

	public delegate bool OnDeleGetFinalBonus();

	private const int REWARDS_COUNT = 10;

	private const float MAX_WIDTH_GAUGE = 860f;

	public OnDeleUpdateCharacter SetOnDeleUpdateCharacter = (OnDeleUpdateCharacter)((string textureName) => false);

	public OnDeleGetFinalBonus SetOnDeleGetFinalBonus = (OnDeleGetFinalBonus)(() => false);

	private MsgContract mContract;

	private MsgDailyBonus mDailyBonus;

	private UISprite mSpGauge;

	private UILabel mLblName;

	private UILabel mLblContractorName;

	private UILabel mLblContractorDesc;

	private UILabel mLblGauge;

	private UIButton mBtnGetBonus;

	private DlgLightContract_BonusPanel_RewardItem[] mRewardItems = new DlgLightContract_BonusPanel_RewardItem[10];

	private MonsterItem mMonsterItem;

	/// <summary>
	/// Gives the first bonus item whose day is past day_cnt. First throws when no item matches or
	/// the list is empty, and the catch turns that into null. Example: with days 1, 3 and 5 and
	/// day_cnt 3, the result is the day-5 item.
	/// </summary>
	private MsgDailyBonus.MsgDailyBonusItem NextItem
	{
		get
		{
			MsgDailyBonus.MsgDailyBonusItem result = null;
			try
			{
				result = mDailyBonus.bonus_items.First((MsgDailyBonus.MsgDailyBonusItem item) => item.day > mContract.day_cnt);
			}
			catch (System.Exception)
			{
				result = null;
			}
			return result;
		}
	}

	/// <summary>
	/// Gives the item whose day equals day_cnt exactly. The result is null when day_cnt falls
	/// between reward days, such as 2 with days 1 and 3.
	/// </summary>
	private MsgDailyBonus.MsgDailyBonusItem CurrItem
	{
		get
		{
			MsgDailyBonus.MsgDailyBonusItem result = null;
			try
			{
				result = mDailyBonus.bonus_items.First((MsgDailyBonus.MsgDailyBonusItem item) => item.day == mContract.day_cnt);
			}
			catch (System.Exception)
			{
				result = null;
			}
			return result;
		}
	}

	private void Awake()
	{
		mSpGauge = base.transform.Find("Info/Gauge/Fill").GetComponent<UISprite>();
		mLblName = base.transform.Find("Desc/TxtName").GetComponent<UILabel>();
		mLblContractorName = base.transform.Find("Contractor/TxtName").GetComponent<UILabel>();
		mLblContractorDesc = base.transform.Find("Contractor/TxtDesc").GetComponent<UILabel>();
		mLblGauge = base.transform.Find("Info/Gauge/Txt").GetComponent<UILabel>();
		mBtnGetBonus = base.transform.Find("BtnGetBonus").GetComponent<UIButton>();
		mMonsterItem = base.transform.Find("Contractor/MonsterItem").GetComponent<MonsterItem>();
		for (int i = 0; i < 10; i++)
		{
			mRewardItems[i] = base.transform.Find($"Rewards/Reward_{i}").GetComponent<DlgLightContract_BonusPanel_RewardItem>();
		}
		// Registering here lets OnPacketRspLightContractBonus receive responses; OnDestroy removes
		// the registration, so the two calls stay paired.
		TelnezoRpg.Client.instance.RegisterPacketHandler(this, 0);
		this.SetBtnHandler("BtnGetBonus", "OnBtnGetBonus");
	}

	private void OnDestroy()
	{
		TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
	}

	public void Show(bool isShow)
	{
		NGUITools.SetActive(base.transform.gameObject, isShow);
	}

	public void SetData(MsgContract c)
	{
		mContract = c;
		// SetData must run before any update method, since each one dereferences mContract and
		// mDailyBonus.
		mDailyBonus = TelnezoRpg.GameDataManager.instance.GetDailyBonus(mContract.daily_bonus_uid);
		Refresh();
	}

	private void Refresh()
	{
		UpdateCharacter();
		UpdateDesc();
		UpdateInfo();
		UpdateRewards();
		UpdateContractor();
		UpdateBtnGetBonus();
	}

	private void UpdateCharacter()
	{
		// Finds the contractor entry for the contract's monster and passes its ext_img to the
		// owner. If no entry matches, the character art is left unchanged.
		MsgContractorSeason contractorSeasonByUid = TelnezoRpg.GameDataManager.instance.GetContractorSeasonByUid(mContract.contractor_uid);
		for (int i = 0; i < contractorSeasonByUid.contractors.Count; i++)
		{
			if (contractorSeasonByUid.contractors[i].monster_uid == mContract.monster_uid)
			{
				SetOnDeleUpdateCharacter(contractorSeasonByUid.contractors[i].ext_img);
				break;
			}
		}
	}

	private void UpdateDesc()
	{
		MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(mContract.monster_uid);
		MsgUserMonster msgUserMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0u, monster.born_grade, MonsterStatWeightType.MAX, 0u, 0u, 0u, 0u);
		mLblName.text = TelnezoRpg.StringTable.Get(monster.name);
	}

	private void UpdateInfo()
	{
		MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(mContract.monster_uid);
		MsgContractorSeason contractorSeasonByUid = TelnezoRpg.GameDataManager.instance.GetContractorSeasonByUid(mContract.contractor_uid);
		int num = mDailyBonus.bonus_items.Count;
		// num is the index of the next unclaimed reward, i.e. how many were claimed; it stays at
		// the full item count when every reward is claimed.
		for (int i = 0; i < mDailyBonus.bonus_items.Count; i++)
		{
			if (mDailyBonus.bonus_items[i].day > mContract.day_cnt)
			{
				num = i;
				break;
			}
		}
		// The label shows the claimed count over 11, and the gauge width is that fraction of 860
		// pixels. Example: 4 claimed gives RoundToInt(4 / 11 * 860) = RoundToInt(312.7) = 313. All
		// 10 claimed gives 782.
		mLblGauge.text = string.Format(TelnezoRpg.StringTable.Get("ustr.contract.percent"), num, 11);
		mSpGauge.width = Mathf.RoundToInt((float)num / 11f * 860f);
	}

	private void UpdateRewards()
	{
		// When every reward is claimed, NextItem is null and no slot gets the next tag.
		MsgDailyBonus.MsgDailyBonusItem nextItem = NextItem;
		// Reads items 0 to 9, so the table needs at least ten entries. Slot i gets number i + 1
		// and is marked complete when its day is at most day_cnt. It gets the next tag only when
		// its day matches NextItem's day.
		for (int i = 0; i < 10; i++)
		{
			mRewardItems[i].SetData(i + 1, mDailyBonus.bonus_items[i], mDailyBonus.bonus_items[i].day <= mContract.day_cnt, nextItem != null && mDailyBonus.bonus_items[i].day == nextItem.day);
		}
	}

	private void UpdateContractor()
	{
		MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(mContract.monster_uid);
		MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0u, monster.born_grade, MonsterStatWeightType.MAX, 0u, 0u, 0u, 0u);
		mMonsterItem.SetData(userMonster);
		mLblContractorName.text = $"{TelnezoRpg.StringTable.Get(monster.name)}({TelnezoRpg.StringTable.Get(monster.element)})";
		// The description is formatted with the day of the table's last bonus item.
		mLblContractorDesc.text = string.Format(TelnezoRpg.StringTable.Get("ustr.contract.light.reward.desc"), mDailyBonus.bonus_items[mDailyBonus.bonus_items.Count - 1].day);
	}

	private void UpdateBtnGetBonus()
	{
		// Enabled only when no reward was claimed today in local time, a next reward exists, and
		// its day is at most the user's level. Example: next day 15 with level 14 leaves the
		// button disabled.
		bool isEnabled = !GameTime.IsLocalTimeToday(mContract.last_reward_date) && NextItem != null && (NextItem.day <= TelnezoRpg.UserDataManager.instance.User.Lev);
		mBtnGetBonus.isEnabled = isEnabled;
	}

	private void PopupReward(MsgDailyBonus.MsgDailyBonusItem bonus_item)
	{
		DlgMessageBand dlgMessageBand = Dialog.Create<DlgMessageBand>();
		// Monster rewards get a monster band and listed currency or item types get an icon band.
		// Any other type gets a band with no data set.
		if (bonus_item.item_type == MsgShopItem.ItemType.HATCH_MONSTER || bonus_item.item_type == MsgShopItem.ItemType.MONSTER)
		{
			MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(bonus_item.instant_monster_meta.monster_uid);
			if (monster != null)
			{
				MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0u, monster.born_grade, bonus_item.instant_monster_meta.stat_weight_type, 0u, 0u, 0u, 0u);
				dlgMessageBand.SetData(TelnezoRpg.StringTable.Get("ustr.contract.light"), TelnezoRpg.StringTable.Get("ustr.lobby.quest.completed.toast.msg"), userMonster, false, false);
			}
		}
		else if (bonus_item.item_type == MsgShopItem.ItemType.GOLD || bonus_item.item_type == MsgShopItem.ItemType.GEM || bonus_item.item_type == MsgShopItem.ItemType.CURRENCY_ARENA_POINT || bonus_item.item_type == MsgShopItem.ItemType.ENERGY || bonus_item.item_type == MsgShopItem.ItemType.ITEM || bonus_item.item_type == MsgShopItem.ItemType.FOOD || bonus_item.item_type == MsgShopItem.ItemType.EGG || bonus_item.item_type == MsgShopItem.ItemType.CURRENCY_ARENA_TICKET)
		{
			GetBonusItemInfo(bonus_item, out string atlasName, out string spriteName, out string itemName, out string itemAmount);
			string dlgMsg = string.Format(TelnezoRpg.StringTable.Get("ustr.toast.receive.gift.friend"), itemAmount, itemName);
			dlgMessageBand.SetData(TelnezoRpg.StringTable.Get("ustr.contract.light"), dlgMsg, atlasName, spriteName, false, default(Vector3));
		}
		// Runs when the band is dismissed. day_cnt equal to the last item's day means the final
		// reward was just claimed.
		dlgMessageBand.SetOnDialogMsg = delegate
		{
			if (mDailyBonus.bonus_items.Last().day == mContract.day_cnt)
			{
				DlgContract_Script dlgContract_Script = Dialog.Create<DlgContract_Script>(true);
				dlgContract_Script.SetData(DlgContract_Script.MessageType.Successs, mContract);
				// Records the user's level minus one as LastDarkContractPreShowLevel before the
				// owner is told the contract is finished.
				TelnezoRpg.SettingDataManager.instance.LastDarkContractPreShowLevel = TelnezoRpg.UserDataManager.instance.User.Lev - 1;
				SetOnDeleGetFinalBonus();
			}
		};
	}

	/// <summary>
	/// Chooses icon atlas, sprite, name and formatted amount for a currency or item reward, using
	/// the same uid branches as the reward slot. The default atlas is _common. An item missing from
	/// game data leaves the sprite and name empty.
	/// </summary>
	private void GetBonusItemInfo(MsgDailyBonus.MsgDailyBonusItem bonusItem, out string atlasName, out string spriteName, out string itemName, out string itemAmount)
	{
		atlasName = "UIAtlas/_common";
		spriteName = string.Empty;
		itemName = string.Empty;
		itemAmount = global::Utils.ToCurrency(bonusItem.uid_data.amount);
		switch (bonusItem.uid_data.uid)
		{
		case 100001u:
			spriteName = "icon_gold_box";
			itemName = global::StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
			break;
		default:
			// Uids 100013, 100014 and 100004 skip this block and reach the gem box sprite after
			// it.
			if (bonusItem.uid_data.uid != 100013 && bonusItem.uid_data.uid != 100014 && bonusItem.uid_data.uid != 100004)
			{
				if (bonusItem.uid_data.uid == 100007)
				{
					spriteName = "icon_energy_box";
					itemName = global::StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
				}
				else if (bonusItem.uid_data.uid == 100009)
				{
					spriteName = "currency_icon_arena_point_large";
					itemName = global::StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
				}
				else if (bonusItem.uid_data.uid == 100008)
				{
					spriteName = "currency_icon_arena_ticket_large";
					itemName = global::StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
				}
				else if (bonusItem.uid_data.uid == 100012)
				{
					spriteName = "currency_icon_dragon_ticket_large";
					itemName = global::StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
				}
				else
				{
					MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(bonusItem.uid_data.uid);
					if (item != null)
					{
						spriteName = item.icon;
						// Food, food-status, energy and item-use items switch to the food icon
						// atlas. Other item types keep _common.
						if (item.type == MsgItem.ItemType.FOOD_STATUS)
						{
							atlasName = "UIAtlas/_icon_food";
						}
						else if (item.type == MsgItem.ItemType.FOOD)
						{
							atlasName = "UIAtlas/_icon_food";
						}
						else if (item.type == MsgItem.ItemType.ENERGY || item.type == MsgItem.ItemType.ITEM_USE)
						{
							atlasName = "UIAtlas/_icon_food";
						}
						itemName = TelnezoRpg.StringTable.Get(item.name);
					}
				}
				break;
			}
			spriteName = "icon_gem_box";
			itemName = global::StringHelper.ToCurrencyFromSpecialUID(bonusItem.uid_data.uid);
			break;
		}
	}

	private void OnBtnGetBonus()
	{
		// Only sends the request; all UI changes happen in OnPacketRspLightContractBonus.
		TelnezoRpg.Client.instance.RequestLightContractBonus();
	}

	public void OnPacketRspLightContractBonus(HttpResponseCode httpCode, Result resCode, RspLightContractBonus rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			// A response without a contract keeps the previous one, so day_cnt and the checks
			// below still use the old state.
			if (rsp.contract != null)
			{
				mContract = rsp.contract;
			}
			// CurrItem is read after mContract is replaced, so it finds the item for the new
			// day_cnt.
			if (rsp.contract != null && rsp.contract.gift.Count > 0 && CurrItem != null)
			{
				PopupReward(CurrItem);
			}
			// Only progress-related parts are redrawn; character, name and contractor card stay as
			// they were.
			UpdateInfo();
			UpdateRewards();
			UpdateBtnGetBonus();
		}
		else
		{
			global::Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
