/*
 * Shows a cube price for finishing a super stone craft at once and hands the buy press to the
 * owner's SetOnBtnBuy callback.
 */
using UnityEngine;
using TelnezoRpg;
using Clover;
using Protocol;

// 슈퍼스톤 만들기 바로가기 팝업
public class DlgSuperStoneCombine_MessageBox : Dialog
{
	public static string Path = "UI/Lobby/SuperEvolution/DlgSuperStoneCombine_MessageBox";

	MsgPrice mPrice;

	Transform mTrBuy;

	public delegate void OnDeleClicked();
	public OnDeleClicked SetOnBtnBuy;
	protected override void OnDialogInit()
	{
		mTrBuy = GetDialogChild("BtnBuy");

		SetDialogBtnHandler("BtnBuy", "OnBtnBuy");
		SetDialogBtnHandler("BtnClose", "OnBtnClose");

	}

	/// <summary>
	/// Must be called after creation to fill the price UI.
	/// </summary>
	public void SetData(MsgPrice price)
	{
		mPrice = price;
		UIHelper.SetPriceUI(mTrBuy, "Price", this.mPrice, false, true);
	}

	void OnBtnBuy()
	{
		if(SetOnBtnBuy != null)
			SetOnBtnBuy();
	}
}
