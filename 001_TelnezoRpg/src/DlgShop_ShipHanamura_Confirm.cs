/*
 * Confirmation dialog for buying a ship. On show it binds the terms link, fills the refund notice,
 * writes the price on the buy label, and offers the buy button only when that ship is not owned or
 * has expired. Locking the buy button hides it rather than disabling it.
 */
using Protocol;
using UnityEngine;

public class DlgShop_ShipHanamura_Confirm : DlgShop_ShipBase_Confirm {
    public static string Path = "UI/Lobby/Shop/DlgShop_ShipHanamura_Confirm";

    private UILabel mLblBtnBuy;
    private UILabel mLblTermLink;
    private UILabel mLblRefund;
    private UIMakeCenter mMcRefund;

    protected override void OnDialogInit() {
        base.OnDialogInit();

        mLblBtnBuy = GetDialogChild("Bottom/BtnBuy/Txt").GetComponent<UILabel>();
        mMcRefund = GetDialogChild("Terms/Notice_Refund_Kr").GetComponent<UIMakeCenter>();
        mLblRefund = GetDialogChild("Terms/Notice_Refund_Kr/Txt").GetComponent<UILabel>();
        mLblTermLink = GetDialogChild("Terms/Notice_Refund_Kr/BtnLinkTerms").GetComponent<UILabel>();
    }

    protected override void OnDialogShow() {
        base.OnDialogShow();
        SetDialogBtnHandler("Terms/Notice_Refund_Kr/BtnLinkTerms", "OnBtnLinkTerms");

        Refresh();
    }

    private void Refresh() {
        UpdateTerms();
        UpdateBtnBuy();
    }

    protected override void LockBuyButton(bool bLock) {
        if (mBtnBuy != null) {
            mBtnBuy.gameObject.SetActive(!bLock);
        }
    }

    private void UpdateTerms() {
        if (mMcRefund != null) {
            // The refund notice and its link appear only when IsKorean returns true; otherwise the
            // whole notice node is hidden.
            if (TelnezoRpg.StringTable.IsKorean()) {
                NGUITools.SetActive(mMcRefund.gameObject, true);

                if (mLblRefund != null) {
                    mLblRefund.text = TelnezoRpg.StringTable.Get("ustr.package.refund.terms");
                }

                if (mLblTermLink != null) {
                    mLblTermLink.text = TelnezoRpg.StringTable.Get("ustr.dlg.shop.warning.retrieve.hyper.linked");
                }

                mMcRefund.Reposition();
            } else {
                NGUITools.SetActive(mMcRefund.gameObject, false);
            }
        }
    }

    private void OnBtnLinkTerms() {
        // Opens the CancelUrl held by the UDWManager singleton in the system browser.
        Application.OpenURL(TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.UDWManager>.instance.CancelUrl);
    }

    protected override void UpdateBtnBuy() {
        if (mShopItem != null && mLblBtnBuy != null) {
            UIHelper.SetPriceUI(mLblBtnBuy, mShopItem);
        }

        // Buy is offered when HANAMURA_NEKO is either not owned, or owned but expired; an owned
        // ship that has not expired hides the button.
        if (!TelnezoRpg.UserDataManager.instance.HasBoughtShip(ShipLobbyType.HANAMURA_NEKO) ||
            TelnezoRpg.UserDataManager.instance.IsExpiredShip(ShipLobbyType.HANAMURA_NEKO)) {
            ShowBuyButton(true);
        } else {
            ShowBuyButton(false);
        }
    }

    /// <summary>
    /// When both the button and the not-available widget exist, the button follows bShow and the
    /// not-available widget is always hidden. If either one is missing, nothing changes.
    /// </summary>
    protected void ShowBuyButton(bool bShow, bool isShowRemainTime = false) {
        if (mBtnBuy != null && mTrNotAvailWdg != null) {
            NGUITools.SetActive(mBtnBuy.gameObject, bShow);
            NGUITools.SetActive(mTrNotAvailWdg.gameObject, false);
        }
    }
}
