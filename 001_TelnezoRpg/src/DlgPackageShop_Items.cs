/*
 * Data models for entries in a package shop dialog. A base entry holds a list index, a display
 * name and a set of bit-flag states. A category entry is built from a shop message and loads its
 * button texture, plus a banner texture whose path comes from the button path. A list entry pairs
 * a quest with the user's progress on it and an optional package reward.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Protocol;

public class PackageBaseItem {
	/// <summary>
	/// Each state is its own bit, so states combine with OR; for example Lock|Rewarded = 2|16 = 18,
	/// and None (0) means no state is set.
	/// </summary>
	public enum ItemStat {
		None				= 0,
		Select				= 1 << 0,
		Lock				= 1 << 1,
		ForceRewardable		= 1 << 2,
		PurchaseItem		= 1 << 3,
		Rewarded			= 1 << 4,
		LockButton			= 1 << 5,
	}

	public int		index;
	public ItemStat	status;
	public string	name;

	public PackageBaseItem() {
		// An index of -1 marks an entry that has not been given a list position.
		index				= -1;
		status				= ItemStat.None;
		name				= string.Empty;
	}

	public void AddStat(ItemStat add) {
		status |= add;
	}

	public void RemoveStat(ItemStat del) {
		// Only the given bits are cleared and the rest are kept; removing Lock from 18 leaves 16
		// (Rewarded).
		status = status & ~del;
	}

	public bool IsStatOn(ItemStat check) {
		// This returns true if any of the checked bits is set, so passing Lock|Rewarded is true
		// when either one is on.
		if ((status & check) != ItemStat.None) {
			return true;
		}
		return false;
	}
}

[System.Serializable]
public class PackageCateItem : PackageBaseItem {
	public enum StringUids {
		Desc			= 0,
		Free_Reward		= 1,
		Special_Reward	= 2,
		Free_Addtion_1	= 3,
		Special_Addition_1 = 4,

		/// <summary>
		/// This is the number of string slots (5) and sizes strUids, so it must stay last in the
		/// enum.
		/// </summary>
		cntStringUid,
	}

	public delegate void OnDeleUpdate(PackageCateItem cateItem, PackageItemData upi);

	public Texture2D		iconTex;
	public Texture2D		descTex;
	public MsgShopItem		item;
	public RestrictType		type;
	public string[]			strUids;
	public string[]			strIcons;
	public string[]			iconSize;
	public List<MsgPackageReward> packageReward = new List<MsgPackageReward>();

	public PackageCateItem.OnDeleUpdate		OnUpdateBadge = ( PackageCateItem cateItem, PackageItemData upi ) => {};

	public PackageCateItem(MsgShopItem shopItem, int _index) {
		index				= _index;
		string pkgIconPath	= StringHelper.GetPackageIconByName(shopItem.icon);
		if (string.IsNullOrEmpty(pkgIconPath) == false) {
			iconTex			= TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(pkgIconPath, typeof(Texture2D)) as Texture2D;
			// The banner path is the button path with "_button" replaced by "_banner"; a path
			// without "_button" loads the same texture again.
			string descIcon	= pkgIconPath.Replace("_button", "_banner");
			descTex			= TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(descIcon, typeof(Texture2D)) as Texture2D;
		} else {
			// descTex is not set on this branch, so it keeps its default null.
			iconTex			= null;
		}

		name				= TelnezoRpg.StringTable.Get(shopItem.name);
		item				= shopItem;
		// The slots start as null strings, one per StringUids value, and are read by their enum
		// position.
		strUids				= new string[(int)StringUids.cntStringUid];
	}

	/// <summary>
	/// Only the name and the message are updated; the textures, strings and index stay as they are.
	/// </summary>
	public void SetData(MsgShopItem shopItem) {
		name				= TelnezoRpg.StringTable.Get(shopItem.name);
		item				= shopItem;
	}

	public bool IsLockItem() {
		return IsStatOn(ItemStat.LockButton);
	}

	public void SetLockItem(bool bLock) {
		if (bLock == true) {
			AddStat(ItemStat.LockButton);
		} else {
			RemoveStat(ItemStat.LockButton);
		}
	}
}

public class PackageListItem : PackageBaseItem {
	public MsgUserQuest			userQuest;
	public MsgQuest				quest;
	public MsgPackageReward		packageReward;

	public PackageListItem(MsgQuest _quest, MsgUserQuest _userQuest, int _index) {
		index				= _index;
		quest				= _quest;
		userQuest			= _userQuest;

		// With a null quest the name stays the empty string set by the base constructor.
		if (quest != null) {
			name			= TelnezoRpg.StringTable.Get(quest.desc);
		}
	}
}
