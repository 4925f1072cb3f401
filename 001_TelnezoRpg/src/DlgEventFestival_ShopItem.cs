/*
 * Shop cell for the festival dialog that exchanges festival currency for a shop item. OnBtnBuy
 * checks the festival end date and the player's balance, asks for confirmation, locks the buy
 * button and sends a purchase request. OnPacketRspRecved refreshes the cell and unlocks the button
 * when a successful purchase response arrives.
 */
using System;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgEventFestival_ShopItem : DlgShop_BaseItem 
{
    public override void OnBtnBuy()
    {
        // Buying is ignored while mNeedUpdate is set, and LateUpdate keeps calling RefreshTime
        // during that time.
        if (this.mNeedUpdate)
            return;

        var festivalInfo = UserDataManager.instance.UserEventFestival;
        if (festivalInfo.end_date < (ulong)GameTime.ServerUtcNow)
        {
            Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"));
            mParent.SendMessage("OnBtnClose");
            return;
        }

        // Compares the price with the festival_item count. For example, a price of 30 with 25 held
        // shows the not-enough toast and sends nothing.
        if (festivalInfo != null && mShopItem.price.price > festivalInfo.festival_item)
        {
            Toast.Show(StringTable.Get("ustr.festival.item.not.enough"));
            return;
        }

        var dlg = DlgMessageBox.CreateBuyBox(StringTable.Get("ustr.item.exchange"), StringTable.Get("ustr.item.exchange.caution"), StringTable.Get(mShopItem.name), mShopItem.price, DlgMessageBox.MsgBoxType.CancelableBuy);
        dlg.setOkButtonTitle(StringTable.Get("ustr.item.exchange.button"));

        dlg.SetOnDialogMsg = (msgBox) => 
        {
            if (DlgMessageBox.IsPositiveMsg(msgBox))
            {
                // The button stays locked until OnPacketRspRecved handles a successful purchase
                // response.
                this.LockBuyButton(true);
                TelnezoRpg.Client.instance.RequestShopPurchase(mShopItem.uid, 0, 0, null, IngameShopType.TYPE_MAIN_EVENT_FESTIVAL);
            }
        };
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    void LateUpdate()
    {
        if (this.mNeedUpdate)
        {
            this.RefreshTime();
        }
    }

    public void OnPacketRspRecved(Clover.HttpResponseCode httpCode, Result resCode, System.Object rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            Type type = rsp.GetType();
            if (type == typeof(RspShopPurchase))
            {
                var rspShopPurchase = (RspShopPurchase)rsp;
                if (rspShopPurchase != null)
                {
                    // Refreshes when the purchased uid is this cell's item, or when this cell is
                    // an Attention item and the purchased one is an AttentionMonsterGacha. Every
                    // successful purchase response unlocks the button.
                    if (rspShopPurchase.shop_item_uid == this.mShopItem.uid)
                    {
                        this.Refresh();
                    }
                    else if (this.mShopItem.item_type == MsgShopItem.ItemType.Attention && GameDataManager.instance.GetShopItem(rspShopPurchase.shop_item_uid).item_type == MsgShopItem.ItemType.AttentionMonsterGacha)
                    {
                        this.Refresh();
                    }
                    this.LockBuyButton(false);
                }
            }
        }
    }
}
