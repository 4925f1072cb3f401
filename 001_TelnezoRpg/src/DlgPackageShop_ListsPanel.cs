/*
 * Panel of a package shop dialog with two scrolling quest lists for the selected package: normal
 * rewards on the left, and special rewards on the right beside a buy button. RefreshContents fills
 * the banner and titles from the category entry, then RefreshQuestList rebuilds both lists from
 * game data and user progress, flags the special rows and binds both table views. Clicking a row
 * requests a quest reward for normal rows, or a package reward by position for special rows. A
 * monster-ticket reward is not requested while the monster inventory is full. Awake must find the
 * child widgets before Start wires the buy button and does the first refresh.
 */
using UnityEngine;
using TelnezoRpg;
using System.Collections.Generic;
using System;
using Protocol;

public class DlgPackageShop_ListsPanel : DlgPackageShop_BasePanel {
	UILabel mLblRewardTitle;
	UILabel mLblGiftTitle;

	UILabel mLblItemDesc;
	UITexture mTexItemDesc;

	UIInfiniteTableView mTableviewNormal;
	UIInfiniteTableView mTableviewSpecial;

	List<PackageListItem> mQuestNormals = new List<PackageListItem>();
	List<PackageListItem> mQuestSpecials = new List<PackageListItem>();

	MsgUserQuest mProcQuest = null;

	/// <summary>
	/// The paths are fixed child names; if one is absent, Find returns null and the GetComponent
	/// call throws.
	/// </summary>
	void Awake( ) {
		mLblItemDesc			= transform.Find("Top/Desc/Txt").GetComponent<UILabel>();
		mTexItemDesc			= transform.Find("Top/PackageBanner").GetComponent<UITexture>();

		mLblRewardTitle			= transform.Find("ShopLists/Left/Title/Txt").GetComponent<UILabel>();
		mLblGiftTitle			= transform.Find("ShopLists/Right/Title/Txt").GetComponent<UILabel>();

		mBtnBuy					= transform.Find("ShopLists/Right/BtnBuy").GetComponent<UIButton>();
		mBtnBuyWdg				= transform.Find("ShopLists/Right/BtnBuy").GetComponent<UIWidget>();
		mBtnBuyTxt				= transform.Find("ShopLists/Right/BtnBuy/Txt").GetComponent<UILabel>();
		mBtnBuyNotice			= transform.Find("ShopLists/Right/BtnBuy/Notice").GetComponent<UILabel>();

		mTableviewNormal		= transform.Find("ShopLists/Left/List/ScrollView").GetComponent<UIInfiniteTableView>();
		mTableviewSpecial		= transform.Find("ShopLists/Right/List/ScrollView").GetComponent<UIInfiniteTableView>();
	}

	void Start( ) {
		this.SetBtnHandler("ShopLists/Right/BtnBuy", "OnBtnBuy");
		RefreshContents();
	}

	/// <summary>
	/// With bRefresh false the view is scrolled back to the top and then to the first rewardable
	/// quest; with true the current scroll position is kept.
	/// </summary>
	void RefreshNormalList( bool bRefresh = false ) {
		if (mTableviewNormal != null) {
			// The table calls this for each cell it binds; indexes outside the list are skipped.
			mTableviewNormal.InitOrRefresh(mQuestNormals.Count, (cellItem, index) => {
				var target = cellItem.Target.gameObject;
				if (index >= mQuestNormals.Count || index < 0) {
					return;
				}
				var listItem = target.GetComponent<DlgPackageShop_ListItem>();
				listItem.RefreshItem(mQuestNormals[index]);

				// The handler is assigned with "=", so a recycled cell drops its previous handler
				// and acts on the index of this binding.
				listItem.OnBtnClicked = ( DlgPackageShop_ListItem selectedItem, PackageListItem pli ) => {
					RequestQuestReward(mQuestNormals, index);
				};
			});

			if (bRefresh == false) {
				mTableviewNormal.ResetPosition();
				
				int loopIdx = 0;
				int loopCnt = mQuestNormals.Count;
				// goalIdx starts at Count to mean none found; with 5 quests where only the third
				// is rewardable it becomes 2 and the view scrolls there, and with none it stays 5
				// and no scroll happens.
				int goalIdx = mQuestNormals.Count;
				for (; loopIdx < loopCnt; loopIdx++) {
					if (GameDataManager.instance.CheckQuestRewardable(mQuestNormals[loopIdx].userQuest)) {
						goalIdx = loopIdx;
						break;
					}
				}
				if (goalIdx < mQuestNormals.Count) {
					mTableviewNormal.ScrollToNearByIndex(goalIdx, true);
				}
			}
		}
	}

	void RefreshSpecialList( bool bRefresh = false ) {
		if (mTableviewSpecial != null) {
			mTableviewSpecial.InitOrRefresh(mQuestSpecials.Count, (cellItem, index) => {
				var target = cellItem.Target.gameObject;
				if (index >= mQuestSpecials.Count || index < 0) {
					return;
				}
				var listItem = target.GetComponent<DlgPackageShop_ListItem>();
				listItem.RefreshItem(mQuestSpecials[index]);

				listItem.OnBtnClicked = ( DlgPackageShop_ListItem selectedItem, PackageListItem pli ) => {
					// Special rows pass only their position, which must match the reward at the
					// same position in the package.
					RequestPackageReward(index);
				};
			});

			if (bRefresh == false) {
				mTableviewSpecial.ResetPosition();

				int loopIdx = 0;
				int loopCnt = mQuestSpecials.Count;
				int goalIdx = mQuestSpecials.Count;
				for (; loopIdx < loopCnt; loopIdx++) {
					if (GameDataManager.instance.CheckQuestRewardable(mQuestSpecials[loopIdx].userQuest)) {
						goalIdx = loopIdx;
						break;
					}
				}
				if (goalIdx < mQuestSpecials.Count) {
					mTableviewSpecial.ScrollToNearByIndex(goalIdx, true);
				}
			}
		}
	}

	/// <summary>
	/// This returns silently when the list is null or the index is past its end.
	/// </summary>
	void RequestQuestReward( List<PackageListItem> quests, int index ) {
		if (quests == null || index >= quests.Count) {
			return;
		}
		QuestHelper.RequestQuestReward(quests[index].quest.uid);
	}

	void RequestPackageReward( int index ) {
		if (mCateItem == null || mQuestSpecials == null || index >= mQuestSpecials.Count) {
			return;
		}
		if (mCateItem.packageReward != null && index < mCateItem.packageReward.Count) {
			if (mCateItem.packageReward[index].reward_type == MsgQuest.RewardType.REWARD_TYPE_MONSTER_TICKET) {
				// One is added for the monster the ticket would bring. With a capacity of 50, a
				// user holding 49 monsters gets 50, which is not over the limit, so the request
				// goes ahead. A user holding 50 gets 51 and is stopped.
				var numMonsterTicket = UserDataManager.instance.UserMonsterCount + 1;
				if (numMonsterTicket > UserDataManager.instance.User.MonsterInvenCnt) {
					// If the inventory can't be upgraded further the user is told to manage
					// monsters; otherwise the extend dialog opens. In both cases no request is
					// sent.
					if (UserDataManager.instance.IsMonsterInvenMaxUpgraded == true) {
						DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.need.manage.monster.inven"), DlgMessageBox.MsgBoxType.Confirm);
					} else {
						Utils.ShowExtendMonsterInvenDialog(string.Empty);
					}

					return;
				}
			}
		}

		// The request identifies the reward by the package's shop uid and the row position.
		Client.instance.RequestPackageQuestReward(mCateItem.item.uid, index);
	}

	void OnBtnBuy( ) {
		if (OnBtnBuyItem != null) {
			OnBtnBuyItem(mCateItem);
		}
	}

	/// <summary>
	/// This scans the user's package record for a received reward equal to idx; it returns false
	/// when there is no category entry or no record.
	/// </summary>
	bool IsRewarded( int idx ) {
		if (mCateItem != null) {
			uint itemUid = mCateItem.item.uid;
			var upi = UserDataManager.instance.GetUserPackageItemByItemUid(itemUid);
			if (upi != null) {
				for (int loopIdx = 0, loopMax = upi.receive_reward.Count; loopIdx < loopMax; loopIdx++) {
					if (idx == upi.receive_reward[loopIdx]) {
						return true;
					}
				}
			}
		}
		return false;
	}

	public override void ResetData( ) {
		base.ResetData();
	}

	/// <summary>
	/// The banner and the three texts come from the category entry's Desc, Free_Reward and
	/// Special_Reward slots.
	/// </summary>
	public override void RefreshContents( bool bRefresh = false ) {
		if (mCateItem != null) {
			if (mTexItemDesc != null) {
				mTexItemDesc.mainTexture = mCateItem.descTex;
			}

			if (mLblItemDesc != null) {
				mLblItemDesc.text = StringTable.Get(mCateItem.strUids[(int)PackageCateItem.StringUids.Desc]);
			}

			if (mLblRewardTitle != null) {
				mLblRewardTitle.text = StringTable.Get(mCateItem.strUids[(int)PackageCateItem.StringUids.Free_Reward]);
			}

			if (mLblGiftTitle != null) {
				mLblGiftTitle.text = StringTable.Get(mCateItem.strUids[(int)PackageCateItem.StringUids.Special_Reward]);
			}

			RefreshQuestList(bRefresh);
		}
	}

	public void RefreshQuestList( bool bRefresh ) {
		if (mCateItem != null) {
			// Both lists are cleared first, so repeated refreshes rebuild them instead of
			// appending.
			mQuestNormals.Clear();
			mQuestSpecials.Clear();

			List<MsgQuest> normals = null;
			List<MsgQuest> specials = null;

			normals = GameDataManager.instance.GetPackageQuestByShopUid(mCateItem.item.uid, MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL);
			if (normals != null) {
				int eIndex = normals.Count;
				for (int loopIdx = 0; loopIdx < eIndex; loopIdx++) {
					var userQuest = UserDataManager.instance.GetUserQuest(normals[loopIdx]);

					mQuestNormals.Add(new PackageListItem(normals[loopIdx], userQuest, mQuestNormals.Count));
				}
			}

			// Buying stays enabled unless the user's package record is in STATE_COMPLETE.
			bool bEnableBuy = true;
			if (mUserPackageItem != null && mUserPackageItem.package_item_state == PackageItemState.STATE_COMPLETE) {
				bEnableBuy = false;
			}

			specials = GameDataManager.instance.GetPackageQuestByShopUid(mCateItem.item.uid, MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_SPECIAL);
			if (specials != null) {
				int eIndex = specials.Count;
				for (int loopIdx = 0; loopIdx < eIndex; loopIdx++) {
					var userQuest = UserDataManager.instance.GetUserQuest(specials[loopIdx]);

					int index = mQuestSpecials.Count;
					mQuestSpecials.Add(new PackageListItem(specials[loopIdx], userQuest, index));
					// Every special row is flagged PurchaseItem, whatever the package type.
					mQuestSpecials[index].AddStat(PackageBaseItem.ItemStat.PurchaseItem);

					if (mCateItem.item.item_type == MsgShopItem.ItemType.SHOP_ITEM_LEVELUP_PACKAGE) {
						// The reward is read at the same position as the quest, so the package's
						// reward list needs an entry for each special quest or the indexer throws.
						mQuestSpecials[index].packageReward = mCateItem.item.levelup_package.levelup_rewards[index].reward;

						if (IsRewarded(index) == true) {
							mQuestSpecials[index].AddStat(PackageBaseItem.ItemStat.Rewarded);
						}
					} else if (mCateItem.item.item_type == MsgShopItem.ItemType.SHOP_ITEM_ADVENTURE_PACKAGE) {
						mQuestSpecials[index].packageReward = mCateItem.item.adventure_package.adventure_rewards[index].reward;

						if (IsRewarded(index) == true) {
							mQuestSpecials[index].AddStat(PackageBaseItem.ItemStat.Rewarded);
						}
					}

					// While buying is still enabled, every special row is also flagged Lock.
					if (bEnableBuy == true) {
						mQuestSpecials[index].AddStat(PackageBaseItem.ItemStat.Lock);
					}
				}
			}
			
			// The buy button is set before both lists are bound; bRefresh decides whether they
			// scroll.
			EnableBuyButton(bEnableBuy);
			RefreshNormalList(bRefresh);
			RefreshSpecialList(bRefresh);
		}
	}

	/// <summary>
	/// A package can be bought when it has no sale window (both dates 0) or when server time is
	/// inside the inclusive window. With open 100 and close 200, time 200 gives True and 201 gives
	/// Expired; a null entry is also Expired.
	/// </summary>
	public override PurchableStat IsPurchableItem( PackageCateItem cate ) {
		if (cate != null) {
			long currTick = GameTime.ServerNow;
			long openTick = (long)cate.item.open_date;
			long closeTick = (long)cate.item.close_date;
			if ((openTick == 0 && closeTick == 0) || (currTick >= openTick && currTick <= closeTick)) {
				return PurchableStat.True;
			}
		}

		return PurchableStat.Expired;
	}
}
