using UnityEngine;
using TelnezoRpg;
using Protocol;

/// <summary>
/// A panel of the package shop: shows one package (mCateItem) with the user's state of it
/// (mUserPackageItem) and hands a touch on its buy button to the shop (OnBtnBuyItem).
/// </summary>
public class DlgPackageShop_BasePanel : MonoBehaviour
{
	/// <summary>Ordered so that the states above False leave the buy button enabled.</summary>
	public enum PurchableStat
	{
		Expired = 0,
		False,
		True,
		Purchased,
		Repurchase,
	}

	public delegate void OnDeleBuyItem(PackageCateItem cateItem);

	public OnDeleBuyItem OnBtnBuyItem;

	protected PackageCateItem mCateItem;
	protected PackageItemData mUserPackageItem;

	protected UIButton mBtnBuy;
	protected UIWidget mBtnBuyWdg;
	protected UILabel mBtnBuyTxt;
	protected UILabel mBtnBuyNotice;
	protected Transform mTrPrice;
	protected UILabel mLblBuy;
	protected UISprite mSpType;
	protected UILabel mLblPrice;

	protected virtual void Awake()
	{
	}

	protected virtual void Start()
	{
	}

	public void SetData(PackageCateItem cateItem)
	{
		mCateItem = cateItem;
		mUserPackageItem = cateItem != null ? UserDataManager.instance.GetUserPackageItemByItemUid(cateItem.item.uid) : null;
	}

	public void Show(bool show)
	{
		NGUITools.SetActive(gameObject, show);
	}

	public virtual void ResetData()
	{
		mCateItem = null;
		mUserPackageItem = null;
	}

	public virtual void RefreshContents(bool bRefresh = false)
	{
		if (mCateItem != null && mLblPrice != null)
		{
			UIHelper.SetPriceUI(mLblPrice, mCateItem.item);
		}
	}

	public virtual PurchableStat IsPurchableItem(PackageCateItem cate)
	{
		return cate != null && GameDataManager.instance.IsShopItemOpened(cate.item) ? PurchableStat.True : PurchableStat.Expired;
	}

	protected void EnableBuyButton(bool enable)
	{
		if (mBtnBuy != null)
		{
			mBtnBuy.isEnabled = enable;
		}
	}
}
