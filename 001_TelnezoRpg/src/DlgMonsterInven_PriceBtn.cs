using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A button that shows a price: the price's amount ("Price") and currency ("PriceIcon"), its title
/// ("Title"). SetState enables it; SetDark only dims it, and it stays touchable.
/// </summary>
public class DlgMonsterInven_PriceBtn : MonoBehaviour
{
    private MsgPrice mPrice;

    public MsgPrice Price
    {
        get { return mPrice; }
    }

    /// <summary>Shows the price of count items (price times count).</summary>
    public void SetPrice(MsgPrice price, int count = 1)
    {
        mPrice = price;
        uint amount = price != null ? price.price * (uint)count : 0;
        UIHelper.SetLabelText(transform, "Price", Utils.ToCurrency(amount));
        transform.Find("PriceIcon").GetComponent<UISprite>().spriteName = price != null ? "icon_" + price.type.ToString().ToLowerInvariant() : string.Empty;
    }

    public void SetTitle(string title)
    {
        UIHelper.SetLabelText(transform, "Title", title);
    }

    public void SetState(bool enable)
    {
        GetComponent<UIButton>().isEnabled = enable;
    }

    public void SetDark(bool dark)
    {
        GetComponent<UIWidget>().alpha = dark ? 0.5f : 1f;
    }
}
