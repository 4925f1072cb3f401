using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// One row of a shop: the shop item's name, content, icon and price, and its buy button. A row whose
/// item opens later (open_date) counts down until then and can't be bought meanwhile; the others ask the
/// server after the player agrees to the price.
/// </summary>
public class DlgShop_BaseItem : MonoBehaviour
{
	protected MsgShopItem mShopItem;
	protected int mIndex;
	protected GameObject mParent;
	protected bool mNeedUpdate;

	protected UILabel mLbName;
	protected UILabel mLbContentTxt;
	protected UILabel mLbTime;
	protected UITexture mTexIcon;
	protected UIButton mBtnBuy;

	/// <summary>The shop item of the row last asked to buy with its monster shown.</summary>
	protected static MsgShopItem sSelectedShopItem;

	protected virtual void Awake()
	{
		mLbName = transform.Find("LbName").GetComponent<UILabel>();
		mLbContentTxt = transform.Find("LbContent").GetComponent<UILabel>();
		mLbTime = transform.Find("LbTime").GetComponent<UILabel>();
		mTexIcon = transform.Find("TexIcon").GetComponent<UITexture>();
		mBtnBuy = transform.Find("BtnBuy").GetComponent<UIButton>();
		mBtnBuy.onClick.Clear();
		mBtnBuy.onClick.Add(new EventDelegate(OnBtnBuy));
	}

	/// <summary>The row hears the purchase answers while it is shown.</summary>
	protected virtual void OnEnable()
	{
		Client.instance.RegisterPacketHandler(this, 10);
	}

	protected virtual void OnDisable()
	{
		Client.instance.UnregisterPacketHandler(this);
	}

	public void SetItemParent(GameObject parent)
	{
		mParent = parent;
	}

	public void SetData(MsgShopItem shopItem, int index)
	{
		mShopItem = shopItem;
		mIndex = index;
		Refresh();
	}

	public static Texture GetShopIcon(string iconName)
	{
		return MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Shop/Icon/" + iconName, typeof(Texture2D)) as Texture;
	}

	public virtual void Refresh()
	{
		if (mShopItem == null)
		{
			return;
		}
		mLbName.text = StringTable.Get(mShopItem.name);
		mLbContentTxt.text = StringTable.Get(mShopItem.desc);
		mTexIcon.mainTexture = GetShopIcon(mShopItem.icon);
		UIHelper.SetPriceUI(transform, "BtnBuy", mShopItem.price);
		mNeedUpdate = (long)mShopItem.open_date > GameTime.ServerUtcNow;
		RefreshTime();
		LockBuyButton(false);
	}

	/// <summary>Shows the time left until the item opens; once it has opened, the row can be bought.</summary>
	protected void RefreshTime()
	{
		long remain = (long)mShopItem.open_date - GameTime.ServerUtcNow;
		if (remain <= 0)
		{
			mNeedUpdate = false;
			mLbTime.text = string.Empty;
			return;
		}
		System.TimeSpan span = System.TimeSpan.FromSeconds(remain);
		mLbTime.text = GetStrRefreshTime(span.Days, span.Hours, span.Minutes, span.Seconds);
	}

	protected virtual string GetStrRefreshTime(int day, int hour, int min, int sec)
	{
		return string.Format(StringTable.Get("str.shop.cool.time.day.available"), day, hour, min, sec);
	}

	public virtual void OnBtnBuy()
	{
		if (mShopItem == null)
		{
			return;
		}
		MsgShopItem item = mShopItem;
		DlgMessageBox dlg = DlgMessageBox.CreateBuyBox(string.Format(StringTable.Get("ustr.shop.buy.confirm"), StringTable.Get(item.name)), string.Empty, StringTable.Get(item.name), item, DlgMessageBox.MsgBoxType.CancelableBuy);
		dlg.SetOnDialogMsg = (msgBox) =>
		{
			if (DlgMessageBox.IsPositiveMsg(msgBox))
			{
				LockBuyButton(true);
				Client.instance.RequestShopPurchase(item.uid, 1, 0);
			}
		};
	}

	protected void SetSelectedShopItem()
	{
		sSelectedShopItem = mShopItem;
	}

	/// <summary>Asks to buy the selected egg, naming the monster that it holds.</summary>
	protected void OnBtnBuyWithMonsterDisplay()
	{
		MsgShopItem item = sSelectedShopItem;
		DlgMessageBox dlg = DlgMessageBox.CreateBuyBox(string.Format(StringTable.Get("ustr.shop.buy.confirm"), StringTable.Get(item.name)), GameDataManager.instance.GetMonsterEggName(item), StringTable.Get(item.name), item, DlgMessageBox.MsgBoxType.CancelableBuy);
		dlg.SetOnDialogMsg = (msgBox) =>
		{
			if (DlgMessageBox.IsPositiveMsg(msgBox))
			{
				LockBuyButton(true);
				Client.instance.RequestShopPurchase(item.uid, 1, 0);
			}
		};
	}

	protected void LockBuyButton(bool isLock)
	{
		mBtnBuy.isEnabled = !isLock;
	}
}
