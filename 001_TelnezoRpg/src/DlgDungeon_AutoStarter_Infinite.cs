/*
 * Confirmation dialog for infinite auto-battle. Its title shows
 * BattleAutoStarter.instance.BtnTxtInfinite, Cancel sends DlgMsgNo and Battle sends DlgMsgOk, and
 * either button then closes the dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgDungeon_AutoStarter_Infinite : Dialog
{
	private UILabel mlbTtitle;
	private UIButton mBtnCancel;
	private UIButton mBtnBattle;

	public static string Path = "UI/SelectStage/DlgDungeon_AutoStarter_Infinite";

	protected override void OnDialogInit()
	{
		base.OnDialogInit();
		mlbTtitle = transform.Find("Dialog/Title/auto_code:mlbTtitle").GetComponent<UILabel>();
		mBtnCancel = transform.Find("Dialog/Content/auto_code:mBtnCancel").GetComponent<UIButton>();
		mBtnBattle = transform.Find("Dialog/Content/auto_code:mBtnBattle").GetComponent<UIButton>();
		// Init uses the buttons looked up above, so those lookups must come first.
		Init();
	}

	private void Init()
    {
        Transform tfBtnCancel = mBtnCancel.transform;
        this.SetBtnHandler(tfBtnCancel, "OnClickCancel");

        Transform transBattle = mBtnBattle.transform;
        this.SetBtnHandler(transBattle, "OnClickBattle");

        mlbTtitle.text = BattleAutoStarter.instance.BtnTxtInfinite;
    }

    /// <summary>
    /// Cancel and Battle differ only in the message sent; the choice goes out before the dialog is
    /// closed.
    /// </summary>
    public void OnClickCancel()
    {
        SendDialogMsg(DlgMsgNo);
        CloseDialog();
    }


    public void OnClickBattle()
    {
        SendDialogMsg(DlgMsgOk);
        CloseDialog();
    }

}
