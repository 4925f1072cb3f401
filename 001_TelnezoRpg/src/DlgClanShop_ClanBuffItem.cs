/*
 * Shop row for a clan buff. While a cooldown is pending, LateUpdate keeps redrawing the remaining
 * time and buying is refused. Only clan managers reach the base purchase flow.
 */
using Clover;
using Protocol;
using TelnezoRpg;

public class DlgClanShop_ClanBuffItem : DlgShop_BaseItem {
    private void LateUpdate() {
        if (mShopItem == null) {
            return;
        }

        if (mNeedUpdate) {
            RefreshTime();
        }
    }

    public override void OnBtnBuy()    {
        if (mNeedUpdate) {
            return;
        }

        if ( !UserDataManager.instance.IsClanManager() ) {
            Toast.Show( "MASTER AND VICE MASTER ONLY!!!", Toast.ToastTimeType.Normal, false );
            return;
        }

        base.OnBtnBuy();
    }

    public void OnPacketRspRecved(HttpResponseCode httpCode, Result resCode, object rsp) {        
        if (Check.IsRspOk(httpCode, resCode)) {
            System.Type rspType = rsp.GetType();

            // Any other response type is ignored; only a non-null purchase reply redraws the row.
            if (rspType == typeof(RspShopPurchase)) {                
                RspShopPurchase rspShopPurchase = (RspShopPurchase)rsp;

                if (rspShopPurchase != null) {
                    Refresh();
                }
            }
        } 
    }
}
