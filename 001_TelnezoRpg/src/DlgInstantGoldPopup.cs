using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Instant gold purchase: buys the missing gold with gems at once. Shows the title, the message, the gold
/// that is missing and the gems it costs; BtnOk buys that many units of the instant-buy shop item, BtnCancel
/// and BtnClose close the popup.
/// </summary>
public class DlgInstantGoldPopup : Dialog
{
	public static string Path = "UI/Common/DlgInstantGoldPopup";

	private MsgShopItem mShopItem;
	private int mGemCount;

	public static DlgInstantGoldPopup Create(MsgShopItem shopItem, int gemCount, uint deficiency, string title, string msg)
	{
		DlgInstantGoldPopup dlg = Create<DlgInstantGoldPopup>();
		dlg.mShopItem = shopItem;
		dlg.mGemCount = gemCount;
		UIHelper.SetLabelText(dlg.GetDialogRoot(), "Title", title);
		UIHelper.SetLabelText(dlg.GetDialogRoot(), "Msg", msg);
		UIHelper.SetLabelText(dlg.GetDialogRoot(), "Gold", Utils.ToCurrency(deficiency));
		UIHelper.SetLabelText(dlg.GetDialogRoot(), "BtnOk/Gem", gemCount.ToString());
		return dlg;
	}

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnOk", "OnBtnOk");
		SetDialogBtnHandler("BtnCancel", "OnBtnClose");
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	private void OnBtnOk()
	{
		Client.instance.RequestShopPurchase(mShopItem.uid, (uint)mGemCount, 0);
		SendDialogMsg(DlgMsgOk);
	}

	private void OnBtnClose()
	{
		SendDialogMsg(DlgMsgClose);
	}
}
