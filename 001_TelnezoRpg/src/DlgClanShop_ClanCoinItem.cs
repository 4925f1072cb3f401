/*
 * Shop row for a clan-coin item. LateUpdate counts down its cooldown, buying requires clan
 * membership, and a matching successful purchase reply redraws the row.
 */
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgClanShop_ClanCoinItem : DlgShop_BaseItem {
    private void LateUpdate() {
        if (mShopItem == null) {
            return;
        }

        if (mNeedUpdate) {
            RefreshTime();
        }
    }

    protected override string GetStrRefreshTime(int day, int hour, int min, int sec) {
        string str = string.Empty;

        // For example, 1 day and 2 hours uses the day template with all four values, while 0 days
        // passes only hour, min and sec to the shorter template.
        if (day > 0) {
            str = string.Format(StringTable.Get("str.shop.cool.time.day.available"), day, hour, min, sec);
        } else {
            str = string.Format(StringTable.Get("str.shop.cool.time.available"), hour, min, sec);
        }
        return str;
    }

    public override void OnBtnBuy() {
        if (mNeedUpdate) {
            return;
        }

        if ( !UserDataManager.instance.IsExistClan() ) {
            Toast.Show( StringTable.Get( "ustr.dlg.clanchat.clan.not.join.toast" ), Toast.ToastTimeType.Normal, false );
            return;
        }   

        base.OnBtnBuy();
    }

    public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase)   {
        if (gameObject.activeSelf == false) {
            return;
        }

        if (rspPurchase == null) {
            return;
        }

        if ( Check.IsRspOk(httpCode, resCode) ) {
            // The uid check limits the refresh to the row whose item was bought.
            if ( mShopItem.uid == rspPurchase.shop_item_uid ) {
                Refresh();
            }
        }

        // The button is unlocked on every non-null reply reaching a visible row, whether the
        // purchase succeeded or failed.
        LockBuyButton(false);
    }
}
