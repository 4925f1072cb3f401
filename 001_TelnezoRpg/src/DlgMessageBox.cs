/*
 * One prefab serves every box. The Create overloads fill its labels and choose which of the four
 * buttons show, and the buy variants put a price on the Ok button. AddCustomUI and
 * AddSmallIconAndText add extra content under "Custom". Callers set SetOnDialogMsg and test the
 * message they get with IsPositiveMsg or IsCancelMsg.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Message box: a title, a message and a sub message in labels under the dialog root, and the
/// buttons of its type. A click tells SetOnDialogMsg which button it was and closes the box:
/// BtnOk sends DlgMsgOk, BtnNo DlgMsgNo, BtnCancel DlgMsgCancel, BtnClose DlgMsgClose.
/// </summary>
public class DlgMessageBox : Dialog
{
    public static string Path = "UI/Common/DlgMessageBox";

    public const string DlgMsgCancel = "Cancel";

    public enum MsgBoxType
    {
        Confirm,
        CancelableConfirm,
        OkCancel,
        YesNo,
        CancelableBuy,
        GuestBuy,
    }

    /// <summary>
    /// The order matters: SetMsgBoxType's show arrays are indexed by it, so entry i switches
    /// sButtons[i] on or off.
    /// </summary>
    private static readonly string[] sButtons = { "BtnOk", "BtnNo", "BtnCancel", "BtnClose" };

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnOk", "OnBtnOk");
        SetDialogBtnHandler("BtnNo", "OnBtnNo");
        SetDialogBtnHandler("BtnCancel", "OnBtnCancel");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        // Default titles come from the string table; setOkButtonTitle and setCancelButtonTitle
        // return the box, so calls can be chained.
        setOkButtonTitle(StringTable.Get("ustr.ok"));
        setCancelButtonTitle(StringTable.Get("ustr.cancel"));
    }

    public static DlgMessageBox Create(string msg, MsgBoxType bt = MsgBoxType.Confirm)
    {
        // Message only: the sub message and the title are set to empty.
        return Create(msg, string.Empty, string.Empty, bt);
    }

    /// <summary>
    /// Here the second argument is the title; in the four-argument overload the second argument is
    /// the sub message.
    /// </summary>
    public static DlgMessageBox Create(string msg, string title, MsgBoxType bt = MsgBoxType.Confirm)
    {
        return Create(msg, string.Empty, title, bt);
    }

    public static DlgMessageBox Create(string msg, string subMsg, string title, MsgBoxType bt = MsgBoxType.Confirm)
    {
        DlgMessageBox box = Create<DlgMessageBox>();
        box.SetMessage(msg);
        box.SetSubMessage(subMsg);
        box.SetTitle(title);
        // The type is applied last, after the labels, and hides every button it does not list.
        box.SetMsgBoxType(bt);
        return box;
    }

    /// <summary>A box whose Ok button shows the price, e.g. "buy for 300 gems".</summary>
    public static DlgMessageBox CreateBuyBox(string msg, string subMsg, string title, MsgPrice price, MsgBoxType bt = MsgBoxType.CancelableBuy, bool celebration = false, int count = 1)
    {
        // bt defaults to CancelableBuy, which shows Ok and Close.
        DlgMessageBox box = Create(msg, subMsg, title, bt);
        box.setCelebrationEffect(celebration);
        // The price is drawn into the "Price" child under BtnOk.
        UIHelper.SetPriceUI(box.GetDialogChild("BtnOk"), "Price", price);
        return box;
    }

    public static DlgMessageBox CreateBuyBox(string msg, string subMsg, string title, MsgShopItem item, MsgBoxType bt)
    {
        // Shows the shop item's price, with no celebration effect.
        return CreateBuyBox(msg, subMsg, title, item.price, bt);
    }

    public static bool IsPositiveMsg(string msg)
    {
        // A No message counts as neither positive nor cancel, so a caller must test for DlgMsgNo
        // itself.
        return msg == DlgMsgOk || msg == DlgMsgConfirm;
    }

    public static bool IsCancelMsg(string msg)
    {
        // Both the Cancel button and the Close button count as a cancel.
        return msg == DlgMsgCancel || msg == DlgMsgClose;
    }

    public DlgMessageBox setOkButtonTitle(string title)
    {
        SetLabel("BtnOk/Txt", title);
        return this;
    }

    /// <summary>Titles the second button, whichever of BtnCancel and BtnNo the type shows.</summary>
    public DlgMessageBox setCancelButtonTitle(string title)
    {
        SetLabel("BtnCancel/Txt", title);
        SetLabel("BtnNo/Txt", title);
        return this;
    }

    /// <summary>Puts the caller's object into the box, under its "Custom" child.</summary>
    public void AddCustomUI(GameObject go)
    {
        // Setting transform.parent keeps the world position, so the object is then moved to the
        // Custom child's origin.
        go.transform.parent = GetDialogChild("Custom");
        go.transform.localPosition = Vector3.zero;
    }

    /// <summary>A currency's small icon and a text (a price) in the box, under its "Custom" child.</summary>
    public void AddSmallIconAndText(SpecialUid uid, string text)
    {
        string prefab = "UI/Common/Common_SmallIconAndText", atlas = string.Empty, sprite = string.Empty, amount = string.Empty;
        RewardUIHelper helper = new RewardUIHelper();
        // The currency uid is wrapped as a gift so that RewardUIHelper can fill in its sprite
        // name.
        helper.Set(new MsgUserGift { gift_uid = (uint)uid });
        helper.FillSimple(ref atlas, ref sprite, ref amount);
        // A new object is loaded from Resources on each call, so every call adds another
        // icon-and-text under Custom.
        GameObject go = (GameObject)Object.Instantiate(Resources.Load(prefab));
        go.transform.Find("Icon").GetComponent<UISprite>().spriteName = sprite;
        go.transform.Find("Txt").GetComponent<UILabel>().text = text;
        AddCustomUI(go);
    }

    public void SetMessage(string msg)
    {
        SetLabel("Message/Main", msg);
    }

    public void SetSubMessage(string msg)
    {
        SetLabel("Message/Sub", msg);
    }

    public void SetTitle(string title)
    {
        SetLabel("Title", title);
    }

    public void SetMsgBoxType(MsgBoxType bt)
    {
        // Buttons per type, in the order Ok, No, Cancel, Close. CancelableConfirm and
        // CancelableBuy show Ok and Close; OkCancel shows Ok and Cancel; YesNo shows Ok and No;
        // GuestBuy shows Ok, No and Close. Confirm and any other value show only Ok.
        bool[] show;
        switch (bt)
        {
            case MsgBoxType.CancelableConfirm:
            case MsgBoxType.CancelableBuy:
                show = new[] { true, false, false, true };
                break;
            case MsgBoxType.OkCancel:
                show = new[] { true, false, true, false };
                break;
            case MsgBoxType.YesNo:
                show = new[] { true, true, false, false };
                break;
            case MsgBoxType.GuestBuy:
                show = new[] { true, true, false, true };
                break;
            default:
                show = new[] { true, false, false, false };
                break;
        }
        for (int i = 0; i < sButtons.Length; i++)
        {
            // A hidden button cannot be clicked, so its handler never sends its message.
            NGUITools.SetActive(GetDialogChild(sButtons[i]).gameObject, show[i]);
        }
    }

    public void setCelebrationEffect(bool on)
    {
        NGUITools.SetActive(GetDialogChild("Celebration").gameObject, on);
    }

    private void SetLabel(string path, string text)
    {
        // The path is relative to the dialog, and GetDialogChild must find a UILabel there.
        GetDialogChild(path).GetComponent<UILabel>().text = text;
    }

    private void OnBtnOk()
    {
        SendDialogMsg(DlgMsgOk);
    }

    private void OnBtnNo()
    {
        SendDialogMsg(DlgMsgNo);
    }

    private void OnBtnCancel()
    {
        SendDialogMsg(DlgMsgCancel);
    }
}
