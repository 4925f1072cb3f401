/*
 * Package shop panel with a single purchase button. Awake caches the button parts, Start binds the
 * button, and each RefreshContents enables it only while the item is purchasable. A click hands
 * the current category item to the OnBtnBuyItem callback, if one is set.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgPackageShop_JuniorPanel : DlgPackageShop_BasePanel
{
	protected override void Awake () 
	{
		base.Awake();

		mBtnBuy = transform.Find("Bottom/PurchaseBtn").GetComponent<UIButton>();
		mBtnBuyWdg = transform.Find("Bottom/PurchaseBtn").GetComponent<UIWidget>();
		mBtnBuyTxt = transform.Find("Bottom/PurchaseBtn/Text").GetComponent<UILabel>();
	}

	protected override void Start()
	{
		base.Start();

		this.SetBtnHandler("Bottom/PurchaseBtn", "OnBtnPurchaseItem");
	}


	public override void RefreshContents(bool bRefresh = false)
	{
		base.RefreshContents(bRefresh);

		UpdatePurchaseButton();
	}


	protected void UpdatePurchaseButton()
	{
		if(mCateItem != null)
		{
			EnableBuyButton(IsPurchableItem(mCateItem) == PurchableStat.True);
		}
	}

	/// <summary>
	/// Without user package data the item is not purchasable. A bought item reports Purchased, and
	/// only the waiting state allows buying.
	/// </summary>
	public override PurchableStat IsPurchableItem (PackageCateItem cate)
	{
		if(cate != null)
		{
			if(mUserPackageItem == null)
			{
				return PurchableStat.False;
			}

			if(mUserPackageItem.package_item_state == PackageItemState.IS_BUY_Y)
			{
				return PurchableStat.Purchased;
			}
			else if(mUserPackageItem.package_item_state == PackageItemState.IS_BUY_WAITING)
			{
				return PurchableStat.True;
			}
		}

		return PurchableStat.False;
	}


	protected void OnBtnPurchaseItem()
	{
		if(OnBtnBuyItem != null)
		{	
			OnBtnBuyItem(mCateItem);
		}
	}

}
