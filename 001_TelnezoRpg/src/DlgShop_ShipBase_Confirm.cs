using Protocol;
using UnityEngine;

/// <summary>
/// Base of a ship's purchase confirm dialog: the buy button at "Bottom/BtnBuy", the not-available
/// mark at "Bottom/NotAvailable", and the shop item being confirmed. Each show updates the buy button;
/// a ship's dialog says how (UpdateBtnBuy) and how a locked button looks (LockBuyButton).
/// </summary>
public class DlgShop_ShipBase_Confirm : Dialog
{
    protected MsgShopItem mShopItem;
    protected UIButton mBtnBuy;
    protected Transform mTrNotAvailWdg;

    protected override void OnDialogInit()
    {
        mBtnBuy = GetDialogChild("Bottom/BtnBuy").GetComponent<UIButton>();
        mTrNotAvailWdg = GetDialogChild("Bottom/NotAvailable");
        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
        base.OnDialogShow();
        LockBuyButton(false);
        UpdateBtnBuy();
    }

    protected virtual void LockBuyButton(bool bLock)
    {
        if (mBtnBuy != null)
        {
            mBtnBuy.isEnabled = !bLock;
        }
    }

    protected virtual void UpdateBtnBuy()
    {
    }
}
