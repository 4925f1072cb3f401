/*
 * A lobby dialog that takes a coupon code from a text field, sends it to the server when the
 * submit button or return key fires, and shows the server's reply in a confirm message box.
 */
using System;
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgCoupon : Dialog
{
	public static string Path = "UI/Lobby/UserInfo/DlgCoupon";

	private UIInput mCouponInput;

	private UIScrollView mScrollView;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("Contents/ScrollView/Input/BtnSubmit", "OnBtnSubmit");
		mScrollView = GetDialogChild("Contents/ScrollView").GetComponent<UIScrollView>();
		mScrollView.ResetPosition();
		mCouponInput = GetDialogChild("Contents/ScrollView/Input/TxtChat").GetComponent<UIInput>();
		mCouponInput.onReturnKey = UIInput.OnReturnKey.Submit;
		EventDelegate item = new EventDelegate(this, "OnBtnSubmit");
		// Pressing return and clicking the submit button both end up in OnBtnSubmit.
		EventDelegate.Add(mCouponInput.onSubmit, item);
	}

	public void Refresh()
	{
	}

	private void OnBtnSubmit()
	{
		if (mCouponInput == null || mCouponInput.value.Length == 0)
		{
			return;
		}
		mCouponInput.LoadValue();
		checked
		{
			string text = mCouponInput.value.Trim();
			// Only a trimmed code of exactly 16 characters is sent; any other length is dropped
			// without a message.
			if (!string.IsNullOrEmpty(text) && text.Length == 16)
			{
				Client.instance.RequestCoupon(text);
			}
		}
	}

	public void OnPacketRspCoupon(HttpResponseCode httpCode, Result resCode, RspCoupon rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			// The reply text is chosen by the response's debug code, so a code of 3 looks up
			// "ustr.err.coupon.3".
			string message = StringTable.Get(string.Format("ustr.err.coupon.{0}", rsp.debug_code));
			DlgMessageBox dlgMessageBox = DlgMessageBox.Create(message, StringTable.Get("ustr.dlg.coupon"), DlgMessageBox.MsgBoxType.Confirm);
			dlgMessageBox.SetOnDialogMsg = delegate(string dlgMsg)
			{
				if (DlgMessageBox.IsPositiveMsg(dlgMsg))
				{
					SendDialogMsg(dlgMsg, true);
				}
			};
		}
	}
}
