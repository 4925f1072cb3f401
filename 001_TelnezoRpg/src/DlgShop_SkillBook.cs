/*
 * Shows a skill book shop item. SetData stores the MsgShopItem, and Refresh fills the title, the
 * list of monsters from the item's random table and the buy button price. OnDialogInit has to run
 * first, because it binds the labels, the list view and the button handlers that Refresh writes
 * to. OnBtnBuy checks the user's resources against the price and routes a shortfall to an error or
 * a gold purchase according to the price type. Otherwise it sends a purchase request, but only
 * while the shop item is open.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgShop_SkillBook : Dialog
{
    private UILabel mLblTitle;
    private UILabel mLblPrice;
    private UISprite mSpPrice;

    private UIInfiniteTableView mITV;

    /// <summary>
    /// Set by SetData. Every update step and OnBtnBuy read it, so SetData must come before them.
    /// </summary>
    private Protocol.MsgShopItem mSelectedShopItem;

    public static string Path = "UI/Lobby/Shop/DlgShop_SkillBook";

    protected override void OnDialogInit()
    {
        mLblTitle = GetDialogChild("Title/Txt").GetComponent<UILabel>();
        mLblPrice = GetDialogChild("BtnBuy/Price").GetComponent<UILabel>();

        // A scrolling list whose cells carry DlgShop_SkillBook_Item.
        mITV = GetDialogChild("Items/SkillBookList/ScrollView").GetComponent<UIInfiniteTableView>();

        // Handlers are bound by method name string, so renaming OnBtnClose or OnBtnBuy breaks the
        // binding silently.
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnBuy", "OnBtnBuy");
    }

    public void SetData(Protocol.MsgShopItem item)
    {
        this.mSelectedShopItem = item;

        Refresh();
    }

    private void Refresh()
    {
        // 타이틀.
        UpdateTitle();

        // 아이템 리스트
        UpdateItems();

        // 버튼.
        UpdateBtn();
    }

    private void UpdateTitle()
    {
        // Line breaks in the localised name become spaces, so the title stays on one line.
        this.mLblTitle.text = Utils.ReplaceNewLine(StringTable.Get(mSelectedShopItem.name), " ");
    }

    private void UpdateItems()
    {
        // The random table is looked up by the shop item's uid_data.uid. If none is found, the
        // list is left as it was.
        var random = GameDataManager.instance.GetRandom(mSelectedShopItem.uid_data.uid);

        if(random != null)
        {
            // More than four entries are pivoted left and four or fewer are centred; for example,
            // 3 books sit in the middle and 5 start from the left edge.
            if(random.items.Count > 4)
            {
                mITV.contentPivot = UIWidget.Pivot.Left;
            }
            else
            {
                mITV.contentPivot = UIWidget.Pivot.Center;
            }

            this.mITV.InitOrRefresh(random.items.Count,
                                    (UIInfiniteTableCellItem item, int index) => {
                                        GameObject tempObj = item.Target.gameObject;

                                        // Skips cells the list asks for outside the item range.
                                        if(index >= random.items.Count || index < 0)
                                        {
                                            return;
                                        }

                                        var cell = tempObj.GetComponent<DlgShop_SkillBook_Item>();
                                        cell.SetData(random.items[index].uid);
                                    });
        }
    }

    private void UpdateBtn()
    {
        // The price widget is found by path from this transform, under Dialog/BtnBuy.
        UIHelper.SetPriceUI(this.transform, "Dialog/BtnBuy", mSelectedShopItem.price, false, true);
    }

    void OnBtnBuy()
    {
        bool isEnoughUserResource = UserDataManager.instance.IsAvailableToBuy(mSelectedShopItem.price);
        if(!isEnoughUserResource)
        {
            // All cash price types share the not-enough-cash error. Price types with no branch get
            // no message, and every shortfall path returns without buying.
            if(mSelectedShopItem.price.type == Protocol.PriceType.CASH || mSelectedShopItem.price.type == Protocol.PriceType.PLUS_CASH || mSelectedShopItem.price.type == Protocol.PriceType.CLAN_CASH)
            {
                Utils.ShowCommonErrorDialog(Protocol.Result.BILLING_NOT_ENOUGH_CASH);
            }
            else if(mSelectedShopItem.price.type == Protocol.PriceType.CLAN_POINT)
            {
                Utils.ShowCommonErrorDialog(Protocol.Result.BILLING_CLAN_NOT_ENOUGH_POINT);
            }
            else if(mSelectedShopItem.price.type == Protocol.PriceType.GOLD)
            {
                // Only the missing gold is passed on; for example, a price of 500 with 320 gold
                // held passes 180.
                Utils.GoldInstantBuyOrShop(string.Empty, mSelectedShopItem.price.price - UserDataManager.instance.User.Gold);
            }
            else if(mSelectedShopItem.price.type == Protocol.PriceType.BOSS_TICKET)
            {
                Utils.ShowCommonErrorDialog(Protocol.Result.BILLING_NOT_ENOUGH_BOSS_TICKET);
            }
            else if(mSelectedShopItem.price.type == Protocol.PriceType.BOSS_POINT)
            {
                Utils.ShowCommonErrorDialog(Protocol.Result.BILLING_NOT_ENOUGH_BOSS_POINT);
            }

            return;
        }

        var eggName = GameDataManager.instance.GetMonsterEggName(mSelectedShopItem);
        var confirmMsg = string.Format(StringTable.Get("ustr.shop.buy.confirm"), eggName);

        string purchaseDisplayMonsterName = string.Empty;

        // A quantity-1 request goes out only while IsShopItemOpened is true; otherwise a confirm
        // box shows the purchase-time-exceeded text.
        if(GameDataManager.instance.IsShopItemOpened(mSelectedShopItem) == true)
        {
            // The request is sent with shop type TICKET_BOSS.
            Client.instance.RequestShopPurchase(mSelectedShopItem.uid, 1, 0,
                                                null, Protocol.IngameShopType.TICKET_BOSS);
        }
        else
        {
            DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.time.exceed"), DlgMessageBox.MsgBoxType.Confirm);
        }
    }
}
