using Protocol;
using UnityEngine;

/// <summary>
/// A button that buys with a price: its title in "Txt", the price (amount and currency icon) under
/// "Price"; it can be switched off.
/// </summary>
public class DlgMonsterInven_PriceBtn : MonoBehaviour
{
    public void SetText(string text)
    {
        UIHelper.SetLabelText(transform, "Txt", text);
    }

    /// <summary>The price of count times the one given.</summary>
    public void SetPrice(MsgPrice price, int count = 1)
    {
        MsgPrice total = new MsgPrice { type = price.type, price = price.price * (uint)count };
        UIHelper.SetPriceUI(transform, "Price", total);
    }

    public void SetState(bool enable)
    {
        GetComponent<UIButton>().isEnabled = enable;
    }

    /// <summary>Drawn dark (switched off) or normal.</summary>
    public void SetDark(bool dark)
    {
        UIButton btn = GetComponent<UIButton>();
        if (dark)
        {
            btn.SetDisabledMode();
        }
        else
        {
            btn.SetNormalMode();
        }
    }
}
