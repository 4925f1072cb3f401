/*
 * Builds one tab for each shop item that has a matching panel, in the order the three category
 * queries return them, and shows one panel at a time for the selected tab. Every panel's buy
 * button calls OnBtnBuyItem. The server's answers come back through the OnPacket methods, which
 * Client finds by name, and most of them end by asking for the package data again so the shown
 * panel is refilled.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;
using Clover;

/// <summary>
/// The package shop: a tab for each package on sale in it and for the open instant monster
/// promotion, and the panel of the selected package's kind (starter, junior, level-up and adventure
/// lists, monster). Packages priced in game money are bought from the server; cash packages go
/// through the store.
/// </summary>
public class DlgPackageShop : Dialog
{
	public static string Path = "UI/Lobby/Shop/DlgPackageShop";

	private readonly List<PackageCateItem> mCateItems = new List<PackageCateItem>();
	/// <summary>
	/// Panels are keyed by child name; several item types share one panel, so tabs of the same kind
	/// reuse it.
	/// </summary>
	private readonly Dictionary<string, DlgPackageShop_BasePanel> mPanels = new Dictionary<string, DlgPackageShop_BasePanel>();
	private PackageCateItem mSelected;
	/// <summary>
	/// The uid set by ReserveSelect, read when the dialog is shown.
	/// </summary>
	private uint mReservedUid;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		AddPanel<DlgPackageShop_StarterPanel>("StarterPanel");
		AddPanel<DlgPackageShop_JuniorPanel>("JuniorPanel");
		AddPanel<DlgPackageShop_ListsPanel>("ListsPanel");
		AddPanel<DlgPackageShop_MonsterPanel>("MonsterPanel");

		// The cash packages stand under the event category, whose items the store knows.
		List<uint> uids = GameDataManager.instance.GetShopItemByCategoryType(MsgShopItem.CategoryType.PACKAGE, MsgShopItem.WhereType.SHOP_PACKAGE, true);
		uids.AddRange(GameDataManager.instance.GetShopItemByCategoryType(MsgShopItem.CategoryType.EVENT, MsgShopItem.WhereType.SHOP_PACKAGE, true));
		// The open instant promotions, that the lobby's monster package banner names.
		uids.AddRange(GameDataManager.instance.GetShopItemByCategoryType(MsgShopItem.CategoryType.PROMOTION, MsgShopItem.WhereType.INSTANT_EX, true));
		foreach (uint uid in uids)
		{
			MsgShopItem item = GameDataManager.instance.GetShopItem(uid);
			// An item the game data does not have, or one whose type has no panel, gets no tab.
			if (item == null || GetPanel(item) == null)
				continue;
			// A tab's index is the number of tabs before it, so the kept items fill Tab0, Tab1 and
			// onward without gaps.
			PackageCateItem cate = MakeCateItem(item, mCateItems.Count);
			mCateItems.Add(cate);
			Transform tab = GetDialogChild("Tabs/Tab" + cate.index);
			UIHelper.SetLabelText(tab, "Txt", cate.name);
			UIButton btn = tab.GetComponent<UIButton>();
			// Cleared first, so a click on the tab selects only this package.
			btn.onClick.Clear();
			btn.onClick.Add(new EventDelegate(() => Select(cate)));
		}
		// Asked for once at init; its answer refills the selected panel.
		Client.instance.RequestPackageItemData();
	}

	/// <summary>
	/// A package's tab: its texts are the string ids that its descMsgKey lists, its pictures the
	/// "icon=x,y[,px,py]" entries that its illust lists (name and size), each list split by '|'.
	/// </summary>
	private static PackageCateItem MakeCateItem(MsgShopItem item, int index)
	{
		PackageCateItem cate = new PackageCateItem(item, index);
		// strUids is left unset when descMsgKey is empty.
		if (string.IsNullOrEmpty(item.descMsgKey) == false)
			cate.strUids = item.descMsgKey.Split('|');
		string[] illusts = string.IsNullOrEmpty(item.illust) ? new string[0] : item.illust.Split('|');
		cate.strIcons = new string[illusts.Length];
		cate.iconSize = new string[illusts.Length];
		for (int i = 0; i < illusts.Length; ++i)
		{
			string[] parts = illusts[i].Split('=');
			cate.strIcons[i] = parts[0];
			// An entry without '=' gets the size "1,1"; for example, "a=2,1|b" gives the icons a
			// and b with the sizes "2,1" and "1,1".
			cate.iconSize[i] = parts.Length > 1 ? parts[1] : "1,1";
		}
		List<MsgStarterPackageReward> rewards = null;
		// Only level-up and adventure packages carry reward lists, and the tab keeps each entry's
		// reward.
		if (item.item_type == MsgShopItem.ItemType.SHOP_ITEM_LEVELUP_PACKAGE && item.levelup_package != null)
			rewards = item.levelup_package.levelup_rewards;
		else if (item.item_type == MsgShopItem.ItemType.SHOP_ITEM_ADVENTURE_PACKAGE && item.adventure_package != null)
			rewards = item.adventure_package.adventure_rewards;
		if (rewards != null)
			cate.packageReward = rewards.ConvertAll(x => x.reward);
		return cate;
	}

	private void AddPanel<T>(string name) where T : DlgPackageShop_BasePanel
	{
		DlgPackageShop_BasePanel panel = GetDialogChild("Contents/" + name).GetComponent<T>();
		panel.OnBtnBuyItem = OnBtnBuyItem;
		// Every panel starts hidden; Select shows one of them.
		panel.Show(false);
		mPanels[name] = panel;
	}

	private DlgPackageShop_BasePanel GetPanel(MsgShopItem item)
	{
		string name = null;
		switch (item.item_type)
		{
			case MsgShopItem.ItemType.IT_StarterPackage:
			case MsgShopItem.ItemType.IT_StarterPackage1:
			case MsgShopItem.ItemType.IT_StarterPackage2:
			case MsgShopItem.ItemType.IT_StarterPackage3: name = "StarterPanel"; break;
			case MsgShopItem.ItemType.IT_JuniorPackage: name = "JuniorPanel"; break;
			case MsgShopItem.ItemType.SHOP_ITEM_LEVELUP_PACKAGE:
			case MsgShopItem.ItemType.SHOP_ITEM_ADVENTURE_PACKAGE: name = "ListsPanel"; break;
			case MsgShopItem.ItemType.IT_MonsterPackage: name = "MonsterPanel"; break;
			// An instant promotion gets the monster panel only when etc is "instant.monster";
			// other promotions and any unlisted type get no panel.
			case MsgShopItem.ItemType.INSTANT_PROMOTION: name = item.etc == "instant.monster" ? "MonsterPanel" : null; break;
		}
		DlgPackageShop_BasePanel panel;
		// Returns null when the type has no panel or the name was never added.
		return name != null && mPanels.TryGetValue(name, out panel) ? panel : null;
	}

	protected override void OnDialogShow()
	{
		base.OnDialogShow();
		// A reserved package that is not among the tabs falls back to the first tab; with no tabs,
		// nothing is selected.
		PackageCateItem reserved = mCateItems.Find(x => x.item.uid == mReservedUid);
		if (reserved != null)
			Select(reserved);
		else if (mCateItems.Count > 0)
			Select(mCateItems[0]);
	}

	/// <summary>The package to show first when the shop opens.</summary>
	public void ReserveSelect(MsgShopItem item)
	{
		// A null item clears the reservation; either way, it takes effect on the next show.
		mReservedUid = item != null ? item.uid : 0;
	}

	private void Select(PackageCateItem cate)
	{
		// The previous panel is hidden before the new one is filled; when both tabs share a panel,
		// it is hidden and then shown again.
		if (mSelected != null)
			GetPanel(mSelected.item).Show(false);
		mSelected = cate;
		DlgPackageShop_BasePanel panel = GetPanel(cate.item);
		// The panel is reset before the new package is set, so nothing of the last package stays
		// in it.
		panel.ResetData();
		panel.SetData(cate);
		panel.Show(true);
		panel.RefreshContents();
	}

	private void OnBtnBuyItem(PackageCateItem cate)
	{
		// A null package, or one that is no longer open for sale, gets only a toast.
		if (cate == null || GameDataManager.instance.IsShopItemOpened(cate.item) == false)
		{
			Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"));
			return;
		}
		MsgShopItem item = cate.item;
		// For cash packages, a purchase id is asked for only when the store reports no pending
		// transaction; its answer reaches OnPacketRspPurchaseId, which starts the store purchase.
		if (item.price.type == PriceType.CASH || item.price.type == PriceType.KRW)
		{
			LoadingPanel.Show(true);
			// The loading panel stays up until the pending check calls back.
			IAPManager.instance.CheckPendingTransaction(true, (bool hasPendingTransaction) =>
			{
				LoadingPanel.Hide();
				if (hasPendingTransaction == false)
					Client.instance.RequestPurchaseId(item.uid);
			});
			return;
		}
		DlgMessageBox dlg = DlgMessageBox.CreateBuyBox(string.Format(StringTable.Get("ustr.shop.buy.confirm"), cate.name), string.Empty, cate.name, item, DlgMessageBox.MsgBoxType.CancelableBuy);
		dlg.SetOnDialogMsg = (msg) =>
		{
			// Buys one package with purchase id 0 and no receipt, under the PACKAGE shop type.
			if (DlgMessageBox.IsPositiveMsg(msg))
				Client.instance.RequestShopPurchase(item.uid, 1, 0, null, IngameShopType.PACKAGE);
		};
	}

	public void OnPacketRspPurchaseId(HttpResponseCode httpCode, Result resCode, RspPurchaseId rsp)
	{
		// Answers with no body, answers for another package and answers arriving with nothing
		// selected are ignored; a failed call arrives here with rsp null.
		if (rsp == null || mSelected == null || rsp.shop_item_uid != mSelected.item.uid)
			return;
		// The store purchase uses the selected item, whose uid was just matched against the
		// answer.
		if (Clover.Check.IsRspOk(httpCode, resCode))
			IAPManager.instance.Purchase(mSelected.item, rsp.purchase_id);
		else
			Utils.ShowCommonErrorDialog(resCode);
	}

	public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Result resCode, RspShopPurchase rsp)
	{
		if (rsp == null || mSelected == null || rsp.shop_item_uid != mSelected.item.uid)
			return;
		if (Clover.Check.IsRspOk(httpCode, resCode))
		{
			Toast.Show(StringTable.Get("ustr.package.popup.15days.reward.obtained1"));
			// A good purchase reloads the package data so the panel shows the new state.
			Client.instance.RequestPackageItemData();
		}
	}

	/// <summary>A package's list row took its reward: the rows are shown afresh.</summary>
	public void OnPacketRspQuestReward(HttpResponseCode httpCode, Result resCode, RspQuestReward rsp)
	{
		// Reacts to every good quest reward answer, whichever dialog asked for it.
		if (Clover.Check.IsRspOk(httpCode, resCode))
			Client.instance.RequestPackageItemData();
	}

	public void OnPacketRspReceivePackageReward(HttpResponseCode httpCode, Result resCode, RspReceivePackageReward rsp)
	{
		if (Clover.Check.IsRspOk(httpCode, resCode))
		{
			Toast.Show(StringTable.Get("ustr.package.popup.15days.reward.obtained1"));
			Client.instance.RequestPackageItemData();
		}
	}

	public void OnPacketRspPackageItemData(HttpResponseCode httpCode, Result resCode, RspPackageItemData rsp)
	{
		// Client applies the answer to the user's data before any handler runs; the selected panel
		// is then filled again and refreshed with true.
		if (mSelected == null)
			return;
		DlgPackageShop_BasePanel panel = GetPanel(mSelected.item);
		panel.SetData(mSelected);
		panel.RefreshContents(true);
	}
}
