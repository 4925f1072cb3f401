/*
 * Shows a banner for the first opened instant-monster promotion and opens the package shop on it.
 * Refresh runs on Start and on every Show; it selects the item and hides the banner when none is
 * found or ShowPackageBanner is off. Closing the banner clears that flag.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System.Collections.Generic;

public class MonsterPackageNotice : MonoBehaviour
{
	UILabel mLblTitle					= null;
	
	MsgShopItem mShopItem				= null;
	
	void Awake()
	{
		mLblTitle = transform.Find("Title").GetComponent<UILabel>();
	}
	
	void Start()
	{
		Refresh();

		this.SetBtnHandler("BtnClose", "OnBtnClose");
		this.SetBtnHandlerForSelf("OnBtnShop");
	}
	
    void Refresh()
	{
		SetPackageInfo();
        if (mShopItem == null ||
            !UserDataManager.instance.ShowPackageBanner)
        {
            Hide();
            return;
        }
        UpdateTitle();
    }
	
    /// <summary>
    /// Scans PROMOTION items for INSTANT_EX in the order returned and keeps the first opened
    /// INSTANT_PROMOTION whose etc is "instant.monster". The reset to null beforehand keeps a stale
    /// item from surviving when none matches.
    /// </summary>
    void SetPackageInfo()
	{
        List<uint> shopItems = GameDataManager.instance.GetShopItemByCategoryType(MsgShopItem.CategoryType.PROMOTION, MsgShopItem.WhereType.INSTANT_EX);

        mShopItem = null;
        foreach (uint uid in shopItems)
        {
            MsgShopItem item = GameDataManager.instance.GetShopItem(uid);

            if (GameDataManager.instance.IsShopItemOpened(item) &&
                (item.item_type == MsgShopItem.ItemType.INSTANT_PROMOTION) &&
                (item.etc == "instant.monster"))
            {
                mShopItem = item;
                break;
            }
        }
	}
	
	void UpdateTitle()
	{
		if (mLblTitle != null && mShopItem != null)
		{
			mLblTitle.text = StringTable.Get(mShopItem.name);
		}
	}
	
	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		Refresh();
	}
	
	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
	
	void OnBtnClose()
	{
		UserDataManager.instance.ShowPackageBanner = false;
		Hide();
	}

	/// <summary>
	/// The open state is checked again because the sale may have closed since the last Refresh; in
	/// that case a toast is shown instead of the shop.
	/// </summary>
	void OnBtnShop()
	{
		if (mShopItem == null || !GameDataManager.instance.IsShopItemOpened(mShopItem))
		{
			Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"));
			return;
		}

		DlgPackageShop dlg = Dialog.Create<DlgPackageShop>();
		if (dlg != null)
		{
			dlg.ReserveSelect(mShopItem);
		}
	}
}
