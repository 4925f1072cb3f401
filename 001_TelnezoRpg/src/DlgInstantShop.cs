/*
 * A lobby dialog that lists the shop items of one item type, optionally narrowed to one place of
 * sale, and hands those ids to a nested panel that does the buying. Create sets the item type
 * (CREDIT by default) and the place. OnDialogInit caches the background and the bottom bar.
 * OnDialogShow then fetches the ids, sizes the background and wires the panel to this dialog. The
 * panel reads its shop type back from the dialog, so it follows the last SetShopType call, which
 * is IST_Instant_Shop by default.
 */
using System.Collections.Generic;
using UnityEngine;

public class DlgInstantShop : Dialog {
    private UISprite mSpBg;
    private Transform mTrBottom;

    public DlgInstantShop() {
    }

    public static string Path = "UI/Lobby/Shop/DlgInstantShop";
    Protocol.MsgShopItem.ItemType mShopItem = Protocol.MsgShopItem.ItemType.CREDIT;
    public Protocol.MsgShopItem.ItemType ShopItem { set { mShopItem = value; } }

    public static DlgInstantShop Create(Protocol.MsgShopItem.ItemType shopItem) {
        var dlg = Dialog.Create<DlgInstantShop>(false);
        dlg.ShopItem = shopItem;
        return dlg;
    }

    /// <summary>Lists only the items of this type that are sold at that place.</summary>
    public static DlgInstantShop Create(Protocol.MsgShopItem.ItemType shopItem, Protocol.MsgShopItem.WhereType where) {
        var dlg = Create(shopItem);
        // Setting the place after the type makes OnDialogShow use the filtered lookup.
        dlg.mWhere = where;
        return dlg;
    }
    Protocol.MsgShopItem.WhereType? mWhere;

    protected override void OnDialogInit() {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Bottom/Kr/BtnRetrieve", "OnBtnRetrieve");
        mSpBg = GetDialogChild("Bg").GetComponent<UISprite>();
        mTrBottom = GetDialogChild("Bottom");
        // The bar stays hidden until OnDialogShow decides whether it is needed.
        NGUITools.SetActive(mTrBottom.gameObject, false);


        UIHelper.SetLabelText(GetDialogRoot(), "Title/Txt", TelnezoRpg.StringTable.Get("ustr.shop.tab.cash"));
    }

    protected override void OnDialogShow() {
        // With no place set, every item of the type is listed; otherwise only those sold at
        // mWhere.
        List<uint> list = mWhere.HasValue ? TelnezoRpg.GameDataManager.instance.GetShopItemByItemType(mShopItem, mWhere.Value) : TelnezoRpg.GameDataManager.instance.GetShopItemByItemType(mShopItem);
        // The retrieve bar appears only for CASH items with a Korean string table. The background
        // then grows from 630 to 670 to fit it.
        bool traning = (mShopItem == Protocol.MsgShopItem.ItemType.CASH && TelnezoRpg.StringTable.IsKorean());
        mSpBg.height = traning?670:630;
        NGUITools.SetActive(mTrBottom.gameObject, traning);
        var panel = GetDialogChild("Panel").GetComponent<DlgInstantShop_Panel>();
        panel.SetData(list);
        // The panel's ShopType casts ParentDlg to DlgInstantShop, so it must point at this dialog.
        panel.ParentDlg = this;
        panel.Refresh();
    }

    public void OnMoveToCashItem() {
    }


    public void SetTitle(string title) {
        UIHelper.SetLabelText(GetDialogRoot(), "Title/Txt", title);
    }

    /// <summary>The in-game shop this dialog stands for.</summary>
    public Protocol.IngameShopType ShopType { get; private set; } = Protocol.IngameShopType.IST_Instant_Shop;

    public void SetShopType(Protocol.IngameShopType shopType) {
        ShopType = shopType;
    }

    public void SetDesc(string desc) {
        UIHelper.SetLabelText(GetDialogRoot(), "Desc", desc);
    }

    private void OnBtnRetrieve()
    {
        // Opens the cancel URL that UDWManager holds outside the game.
        Application.OpenURL(TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.UDWManager>.instance.CancelUrl);
    }
};

internal class DlgInstantShop_Panel : DlgShop_BasePanel {
    protected override void Awake() {
        base.Awake();
        // Loads the cash-item prefab into the base panel's mGoItem once, on Awake.
        mGoItem = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load("UI/Lobby/Shop/DlgShop_CashItem") as GameObject;
    }
    public void SetData(List<uint> items) {
        // Keeps a reference to the caller's list without copying it.
        mShopItems = items;
    }

    protected override Protocol.IngameShopType ShopType {
        get { return ((DlgInstantShop)ParentDlg).ShopType; }
    }

    public override bool OnBtnBuy(Protocol.MsgShopItem item) {
        return base.OnBtnBuy(item);
    }
}
