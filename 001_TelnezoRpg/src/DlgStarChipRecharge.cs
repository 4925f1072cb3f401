/*
 * Dialog that offers to recharge star chips for gems. OnDialogInit caches the description, price
 * and user-gem labels and wires up the buy and close buttons. SetData fills the labels, and the
 * buy button reports DlgMsgOk to the caller's SetOnDialogMsg handler.
 */
using UnityEngine;
using Clover;
using Protocol;
using TelnezoRpg;



public class DlgStarChipRecharge : Dialog
{
    protected UILabel mLbDesc = null;
    protected UILabel mLbBtnGem = null;
    protected UILabel mLbUserGem = null;

    public static string Path = "UI/Battle/DlgStarChipRecharge";

    /// <summary>
    /// Called when [dialog init].
    /// </summary>
    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        mLbDesc = GetDialogChild("Desc").GetComponent<UILabel>();
        mLbBtnGem = GetDialogChild("BtnBuy/GemPrice").GetComponent<UILabel>();
        mLbUserGem = GetDialogChild("UserCurrency/UserGemLabel").GetComponent<UILabel>();

        SetDialogBtnHandler("BtnBuy", "OnBtnBuy");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    public void SetData(int rechargeCount)
    {
        // Shows 0 gems when no user is loaded.
        uint userGem = 0;
        if (UserDataManager.instance.IsExistUser() is true)
        {
            userGem = UserDataManager.instance.User.Gem;
        }

        mLbDesc.text = string.Format(StringTable.Get("ustr.starchip.recharge.notice"), 1);
        mLbUserGem.text = Utils.ToCurrency(userGem);

        // The price comes from settings price1 to price3 for recharge counts 0, 1 and 2. Any other
        // count leaves the button's previous text.
        if (rechargeCount == 0)
        {
            mLbBtnGem.text = GameDataManager.GetSetting("starchip.recharge.price1").v_price.price.ToString();
        }
        else if (rechargeCount == 1)
        {
            mLbBtnGem.text = GameDataManager.GetSetting("starchip.recharge.price2").v_price.price.ToString();
        }
        else if (rechargeCount == 2)
        {
            mLbBtnGem.text = GameDataManager.GetSetting("starchip.recharge.price3").v_price.price.ToString();
        }
    }

    #region Buttenイベント

    /// <summary>
    /// Raises the buy button event.
    /// </summary>
    private void OnBtnBuy()
    {
        // Without a handler, the buy press is ignored.
        if (SetOnDialogMsg == null) { return; }

        SetOnDialogMsg(Dialog.DlgMsgOk);
    }

    #endregion
}
