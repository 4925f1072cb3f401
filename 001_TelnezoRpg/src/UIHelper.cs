using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>Small UI helpers: setting a label, sprite, atlas or price found under a transform.</summary>
public static class UIHelper
{
    public static void SetLabelText(Transform root, string path, string text)
    {
        Transform child = root.Find(path);
        if (child != null)
        {
            child.GetComponent<UILabel>().text = text;
        }
    }

    public static void SetSpriteName(Transform root, string path, string spriteName)
    {
        Transform child = root.Find(path);
        if (child != null)
        {
            child.GetComponent<UISprite>().spriteName = spriteName;
        }
    }

    public static void SetAtlas(Transform root, string path, string atlasPath)
    {
        Transform child = root.Find(path);
        if (child != null)
        {
            child.GetComponent<UISprite>().atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
        }
    }

    /// <summary>
    /// Shows the price in the node at path under root (root itself when path is empty): the
    /// amount in its label "Price" and the currency's icon in its sprite "PriceType". The two flags are
    /// layout choices of the art; amount and icon always show.
    /// </summary>
    public static void SetPriceUI(Transform root, string path, MsgPrice price, bool flag1 = false, bool flag2 = false)
    {
        Transform node = string.IsNullOrEmpty(path) ? root : root.Find(path);
        node.Find("Price").GetComponent<UILabel>().text = string.Format("{0:N0}", price.price);
        node.Find("PriceType").GetComponent<UISprite>().spriteName = GetPriceIconName(price.type);
    }

    public static void SetPriceUI(UILabel label, MsgShopItem item)
    {
        label.text = string.Format("{0:N0}", item.price.price);
    }

    /// <summary>An item bought with real money: the name in lbTxt, the currency icon and the amount.</summary>
    public static void SetPriceUIWithCash(UILabel lbTxt, UISprite spIcon, UILabel lbPrice, MsgShopItem item)
    {
        lbTxt.text = StringTable.Get(item.name);
        spIcon.spriteName = GetPriceIconName(item.price.type);
        SetPriceUI(lbPrice, item);
    }

    private static string GetPriceIconName(PriceType type)
    {
        return "icon_" + type.ToString().ToLowerInvariant();
    }
}
