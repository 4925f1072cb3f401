using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Turns a reward (type, uid, amount) into what a reward slot shows: the icon's prefab, atlas and
/// sprite, the amount text, the icon scale and the reward's name. Fill overwrites only what it knows
/// for the reward's type and leaves the other refs as the caller set them.
/// </summary>
public class RewardUIHelper
{
	private const string CommonAtlas = "UIAtlas/_common";
	private const string ItemAtlas = "UIAtlas/_icon_item";
	private const string MonsterAtlas = "UIAtlas/_icon_monster";

	private MsgReward mReward;

	public enum RewardType { None = 0, Gem, Gold, Item, Monster }

	/// <summary>The kind of the reward set last.</summary>
	public RewardType CurrRewardType
	{
		get
		{
			if (mReward == null)
				return RewardType.None;
			switch ((MsgQuest.RewardType)mReward.reward_type)
			{
			case MsgQuest.RewardType.GEM: return RewardType.Gem;
			case MsgQuest.RewardType.GOLD: return RewardType.Gold;
			case MsgQuest.RewardType.MONSTER: return RewardType.Monster;
			default: return RewardType.Item;
			}
		}
	}

	public void Set(MsgReward reward)
	{
		mReward = reward;
	}

	/// <summary>A quest's reward.</summary>
	public void Set(MsgQuest quest)
	{
		mReward = new MsgReward { reward_type = (int)quest.reward_type, uid = quest.reward_val_uid, amount = quest.reward_val };
	}

	/// <summary>A gift as a reward: a monster gift gives its monster, any other its uid's kind.</summary>
	public void Set(MsgUserGift gift)
	{
		bool monster = gift.gift_type == MsgUserGift.GiftType.MONSTER || gift.gift_type == MsgUserGift.GiftType.INSTANT_MONSTER || gift.gift_type == MsgUserGift.GiftType.CUSTOM_MONSTER;
		MsgQuest.RewardType type = monster ? MsgQuest.RewardType.MONSTER : RewardTypeOfUid(gift.gift_uid);
		mReward = new MsgReward { reward_type = (int)type, uid = gift.gift_uid, amount = gift.gift_amount };
	}

	/// <summary>A bundle's special reward.</summary>
	public void Set(MsgShopItemBundleSpecialReward reward)
	{
		mReward = new MsgReward { reward_type = (int)reward.reward_type, uid = reward.reward_val_uid, amount = reward.reward_val };
	}

	/// <summary>An owned item, as many as the user holds.</summary>
	public void Set(MsgUserItem userItem)
	{
		mReward = new MsgReward { reward_type = (int)MsgQuest.RewardType.ITEM, uid = userItem.item_uid, amount = userItem.item_count };
	}

	/// <summary>The icon's atlas and sprite, and the amount text as extra.</summary>
	public void FillSimple(ref string atlasName, ref string spriteName, ref string extra)
	{
		string prefabName = string.Empty;
		Vector3 localScale = Vector3.one;
		Fill(ref prefabName, ref atlasName, ref spriteName, ref extra, ref localScale);
	}

	/// <summary>A shop item's reward: the uid and amount it names, else the value alone; its kind from the uid.</summary>
	public void Set(RewardDataType dataType, uint value, MsgUidAndAmount uidData)
	{
		uint uid = uidData != null ? uidData.uid : 0;
		uint amount = uidData != null && uidData.amount > 0 ? uidData.amount : value;
		MsgQuest.RewardType type = GameDataManager.instance.GetMonster(uid, true) != null ? MsgQuest.RewardType.MONSTER : RewardTypeOfUid(uid);
		mReward = new MsgReward { reward_type = (int)type, uid = uid, amount = amount };
	}

	/// <summary>A gem or gold uid gives that currency, any other uid its item.</summary>
	private static MsgQuest.RewardType RewardTypeOfUid(uint uid)
	{
		if (uid == (uint)SpecialUid.Gem || uid == (uint)SpecialUid.Clan_Reward_Gem || uid == (uint)SpecialUid.Clan_Reward_Free_Gem)
		{
			return MsgQuest.RewardType.GEM;
		}
		return uid == (uint)SpecialUid.Gold ? MsgQuest.RewardType.GOLD : MsgQuest.RewardType.ITEM;
	}

	public void Fill(ref string prefabName, ref string atlasName, ref string spriteName, ref string iconText, ref Vector3 localScale)
	{
		string itemName = string.Empty;
		Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref localScale, ref itemName);
	}

	public void Fill(ref string prefabName, ref string atlasName, ref string spriteName, ref string iconText, ref Vector3 localScale, ref string itemName)
	{
		if (mReward == null)
		{
			return;
		}
		iconText = string.Format("x{0:N0}", mReward.amount);
		switch ((MsgQuest.RewardType)mReward.reward_type)
		{
		case MsgQuest.RewardType.GEM:
			atlasName = CommonAtlas;
			spriteName = "icon_gem";
			itemName = StringTable.Get("ustr.gem");
			break;
		case MsgQuest.RewardType.GOLD:
			atlasName = CommonAtlas;
			spriteName = "icon_gold";
			itemName = StringTable.Get("ustr.gold");
			break;
		case MsgQuest.RewardType.ITEM:
		{
			MsgItem item = GameDataManager.instance.GetItem(mReward.uid);
			if (item != null)
			{
				atlasName = ItemAtlas;
				spriteName = item.icon;
				itemName = StringTable.Get(item.name);
			}
			break;
		}
		case MsgQuest.RewardType.MONSTER:
		{
			MsgMonster monster = GameDataManager.instance.GetMonster(mReward.uid, true);
			if (monster != null)
			{
				atlasName = MonsterAtlas;
				spriteName = monster.resource_name;
				itemName = StringTable.Get(monster.name);
			}
			break;
		}
		}
	}
}
