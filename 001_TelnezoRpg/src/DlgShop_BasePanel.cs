using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

/// <summary>
/// A shop panel: one item object (made from mGoItem) per shop item uid in mShopItems, each with its name
/// and a buy button. Buying with game money asks the server; items paid in real money go through the store,
/// which answers "not paid", so they are not bought here.
/// </summary>
public class DlgShop_BasePanel : MonoBehaviour
{
	protected GameObject mGoItem;
	protected List<uint> mShopItems = new List<uint>();
	private List<GameObject> mItems = new List<GameObject>();

	public Dialog ParentDlg { get; set; }

	protected virtual void Awake()
	{
	}

	public void Refresh()
	{
		foreach (GameObject go in mItems)
		{
			Destroy(go);
		}
		mItems.Clear();

		if (mGoItem == null || mShopItems == null)
			return;

		foreach (uint uid in mShopItems)
		{
			MsgShopItem item = GameDataManager.instance.GetShopItem(uid);
			if (item == null)
				continue;
			GameObject go = NGUITools.AddChild(gameObject, mGoItem);
			go.name = "Item" + uid;
			DlgShop_BaseItem[] rows = go.GetComponents<DlgShop_BaseItem>();
			if (rows.Length > 0)
			{
				// A row of its own class shows the item and buys it itself.
				rows[0].SetItemParent(gameObject);
				rows[0].SetData(item, mItems.Count);
				mItems.Add(go);
				continue;
			}
			UIHelper.SetLabelText(go.transform, "Name", StringTable.Get(item.name));
			UIButton btn = go.transform.Find("BtnBuy").GetComponent<UIButton>();
			btn.onClick.Clear();
			btn.onClick.Add(new EventDelegate(() => OnBtnBuy(item)));
			mItems.Add(go);
		}
	}

	public void Show(bool show)
	{
		NGUITools.SetActive(gameObject, show);
	}

	/// <summary>The in-game shop that this panel's purchases are made in.</summary>
	protected virtual IngameShopType ShopType
	{
		get { return IngameShopType.IST_Normal_Shop; }
	}

	/// <summary>True when the purchase was asked of the server.</summary>
	public virtual bool OnBtnBuy(MsgShopItem item)
	{
		if (item == null || item.price == null || item.price.type == PriceType.CASH || item.price.type == PriceType.KRW)
		{
			return false;
		}
		Client.instance.RequestShopPurchase(item.uid, 1, 0, null, ShopType);
		return true;
	}
}
