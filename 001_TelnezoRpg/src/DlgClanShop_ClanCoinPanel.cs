/*
 * Coin tab of the clan shop. On Awake it loads the coin item prefab into mGoItem and copies the
 * uids of clan-category shop items sold in the clan area into mShopItems. Its purchase handler
 * reports results only while the panel is visible.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using Clover;

public class DlgClanShop_ClanCoinPanel : DlgShop_BasePanel {
    protected override void Awake() {
        base.Awake();
        mShopItems = new List<uint>();
        mGoItem = MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Lobby/Shop/DlgClanShop_ClanCoinItem") as UnityEngine.GameObject;

        List<uint> itemList = GameDataManager.instance.GetShopItemByCategoryType(MsgShopItem.CategoryType.CT_Clan, MsgShopItem.WhereType.WT_Clan, true);
        foreach (uint pkgUid in itemList) {
            mShopItems.Add(pkgUid);
        }
    }

    public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase) {
        if (gameObject.activeSelf == false) {
            return;
        }

        if (rspPurchase == null) {
            return;
        }

        if ( Check.IsRspOk(httpCode, resCode) ) {
            Toast.Show( StringTable.Get( "str.special.shop.soldout" ), Toast.ToastTimeType.Normal, false );
        } else if ( (int)resCode == 851 ) {
            Toast.Show( StringTable.Get( "ustr.dlg.clanchat.clan.not.join.toast" ), Toast.ToastTimeType.Normal, false );
        } else {
            Utils.ShowCommonErrorDialog( resCode );
        }
    }
}
