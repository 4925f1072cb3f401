/*
 * Draws one light-contract reward slot. SetData stores the bonus item with its completed and
 * next-tag flags, then Refresh updates the label, contents, completed overlay and next tag in
 * turn. Monster rewards show a monster card, while currency and item rewards show an atlas icon
 * with name and amount. Special currency uids map to fixed sprites in the common atlas. Other uids
 * are looked up as game items whose type picks the atlas and scale. Reward types outside both
 * lists leave the contents exactly as the previous SetData left them.
 */
using Protocol;
using UnityEngine;

public class DlgLightContract_BonusPanel_RewardItem : MonoBehaviour
{
	private bool mIsCompleted;

	private bool mShowNextTag;

	private int mIndex;

	private Transform mTrItem;

	private Transform mTrMonsterItem;

	private Transform mTrCompleted;

	private Transform mTrNextTag;

	private UISprite mSpItem;

	private UILabel mLblIndex;

	private UILabel mLblName;

	private UILabel mLblAmount;

	private MsgDailyBonus.MsgDailyBonusItem mBonusItem;

	private MonsterItem mMonsterItem;

	private void Awake()
	{
		mTrItem = base.transform.Find("Contents/Item");
		mTrMonsterItem = base.transform.Find("Contents/Monster");
		mTrCompleted = base.transform.Find("Completed");
		mTrNextTag = base.transform.Find("NextTag");
		mSpItem = base.transform.Find("Contents/Item/Icon").GetComponent<UISprite>();
		mLblIndex = base.transform.Find("TxtIndex").GetComponent<UILabel>();
		mLblName = base.transform.Find("TxtName").GetComponent<UILabel>();
		mLblAmount = base.transform.Find("TxtAmount").GetComponent<UILabel>();
		mMonsterItem = base.transform.Find("Contents/Monster/MonsterItem").GetComponent<MonsterItem>();
	}

	public void SetData(int index, MsgDailyBonus.MsgDailyBonusItem bi, bool isCompleted, bool showNextTag)
	{
		mIndex = index;
		mIsCompleted = isCompleted;
		mShowNextTag = showNextTag;
		mBonusItem = bi;
		Refresh();
	}

	private void Refresh()
	{
		UpdateIndex();
		UpdateContents();
		UpdateCompleted();
		UpdateNextTag();
	}

	private void UpdateIndex()
	{
		// Labels the slot with the bonus item's day, not the index passed to SetData.
		mLblIndex.text = $"{TelnezoRpg.StringTable.Get("ustr.present.level")}{mBonusItem.day}";
	}

	private void UpdateContents()
	{
		// Only one of the item and monster containers is shown, chosen by reward type.
		if (mBonusItem.item_type == MsgShopItem.ItemType.HATCH_MONSTER || mBonusItem.item_type == MsgShopItem.ItemType.MONSTER)
		{
			UpdateContentsMonster();
			NGUITools.SetActive(mTrItem.gameObject, false);
			NGUITools.SetActive(mTrMonsterItem.gameObject, true);
		}
		else if (mBonusItem.item_type == MsgShopItem.ItemType.GOLD || mBonusItem.item_type == MsgShopItem.ItemType.GEM || mBonusItem.item_type == MsgShopItem.ItemType.CURRENCY_ARENA_POINT || mBonusItem.item_type == MsgShopItem.ItemType.ENERGY || mBonusItem.item_type == MsgShopItem.ItemType.ITEM || mBonusItem.item_type == MsgShopItem.ItemType.FOOD || mBonusItem.item_type == MsgShopItem.ItemType.EGG || mBonusItem.item_type == MsgShopItem.ItemType.CURRENCY_ARENA_TICKET)
		{
			UpdateContentsItem();
			NGUITools.SetActive(mTrItem.gameObject, true);
			NGUITools.SetActive(mTrMonsterItem.gameObject, false);
		}
	}

	private void UpdateContentsMonster()
	{
		MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(mBonusItem.instant_monster_meta.monster_uid);
		if (monster != null)
		{
			// The monster is shown at its born grade with the stat weight from the reward's meta.
			// The amount is cleared because a monster reward has no count. A missing monster
			// leaves the previous card and labels in place.
			MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0u, monster.born_grade, mBonusItem.instant_monster_meta.stat_weight_type, 0u, 0u, 0u, 0u);
			mMonsterItem.SetData(userMonster);
			mLblName.text = TelnezoRpg.StringTable.Get(monster.name);
			mLblAmount.text = string.Empty;
		}
	}

	private void UpdateContentsItem()
	{
		string atlasName = "UIAtlas/_common";
		string spriteName = string.Empty;
		// Scale defaults to 1. Special currency boxes use 0.9, and food items use 1.5.
		Vector3 localScale = new Vector3(1f, 1f);
		Vector3 localPosition = Vector3.zero;
		string text = string.Empty;
		string text2 = global::Utils.ToCurrency(mBonusItem.uid_data.amount);
		switch (mBonusItem.uid_data.uid)
		{
		case 100001u:
			spriteName = "icon_gold_box";
			localScale = new Vector3(0.9f, 0.9f);
			text = global::StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
			break;
		default:
			// Uids 100013, 100014 and 100004 bypass this chain and fall through to the gem box
			// sprite and 0.9 scale below it.
			if (mBonusItem.uid_data.uid != 100013 && mBonusItem.uid_data.uid != 100014 && mBonusItem.uid_data.uid != 100004)
			{
				if (mBonusItem.uid_data.uid == 100007)
				{
					spriteName = "icon_energy_box";
					localScale = new Vector3(0.9f, 0.9f);
					text = global::StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
				}
				else if (mBonusItem.uid_data.uid == 100009)
				{
					spriteName = "currency_icon_arena_point_large";
					text = global::StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
				}
				else if (mBonusItem.uid_data.uid == 100008)
				{
					spriteName = "currency_icon_arena_ticket_large";
					text = global::StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
				}
				else if (mBonusItem.uid_data.uid == 100012)
				{
					spriteName = "currency_icon_dragon_ticket_large";
					text = global::StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
				}
				else
				{
					// An uid not found as an item leaves spriteName empty, so the icon keeps its
					// previous sprite while the name label is cleared.
					MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(mBonusItem.uid_data.uid);
					if (item != null)
					{
						spriteName = item.icon;
						if (item.type == MsgItem.ItemType.FOOD_STATUS)
						{
							localScale = new Vector3(1f, 1f);
							atlasName = "UIAtlas/_icon_food";
						}
						else if (item.type == MsgItem.ItemType.FOOD)
						{
							localScale = new Vector3(1.5f, 1.5f);
							atlasName = "UIAtlas/_icon_food";
						}
						else if (item.type == MsgItem.ItemType.ENERGY || item.type == MsgItem.ItemType.ITEM_USE)
						{
							localScale = new Vector3(1f, 1f);
							atlasName = "UIAtlas/_icon_food";
						}
						text = TelnezoRpg.StringTable.Get(item.name);
					}
				}
				break;
			}
			spriteName = "icon_gem_box";
			localScale = new Vector3(0.9f, 0.9f);
			text = global::StringHelper.ToCurrencyFromSpecialUID(mBonusItem.uid_data.uid);
			break;
		}
		// The atlas and sprite change only when a sprite name was chosen. Scale and position are
		// set after MakePixelPerfect, so the sprite starts from its native pixel size and is then
		// scaled by the chosen factor.
		if (!string.IsNullOrEmpty(spriteName))
		{
			mSpItem.atlas = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.LoadUIAtlas(atlasName);
			mSpItem.spriteName = spriteName;
			mSpItem.MakePixelPerfect();
			mSpItem.transform.localScale = localScale;
			mSpItem.transform.localPosition = localPosition;
		}
		// The labels are written even when no sprite was found, so they always match the current
		// reward.
		mLblName.text = text;
		mLblAmount.text = text2;
	}

	private void UpdateCompleted()
	{
		// The completed overlay and next tag follow the flags from SetData; both can be on at once
		// only if the caller passes both as true.
		NGUITools.SetActive(mTrCompleted.gameObject, mIsCompleted);
	}

	private void UpdateNextTag()
	{
		NGUITools.SetActive(mTrNextTag.gameObject, mShowNextTag);
	}
}
