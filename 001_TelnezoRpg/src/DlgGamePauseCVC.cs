/*
 * Clan battle pause dialog that adds a button for giving up the current round. On a positive
 * answer in the confirmation box, it sends BtnOneRoundGiveUp; mDlgMsgBox is cleared on any answer.
 */
using UnityEngine;
using Clover;
using TelnezoRpg;
using Protocol;

public class DlgGamePauseCVC : DlgGamePause
{
	override protected void OnDialogInit()
	{
		base.OnDialogInit();

		SetDialogBtnHandler("Btns/BtnOneRoundGiveUp", "OnBtnOneRoundGiveUp");
	}
	
	private void OnBtnOneRoundGiveUp()
	{
		DlgMessageBox dlg = DlgMessageBox.Create( 
	                                                     	StringTable.Get("ustr.dlg.game.giveup"), 
	                                                     	"",
	        												DlgMessageBox.MsgBoxType.CancelableConfirm )
		                         .setOkButtonTitle( StringTable.Get("ustr.battle.pause.give.up.confirm") );
		dlg.SetOnDialogMsg = (dlgMsg) =>
		{
			mDlgMsgBox = null;

			if ( DlgMessageBox.IsPositiveMsg(dlgMsg) == true )
			{
				// 一勝負を降参する
				SendDialogMsg( "BtnOneRoundGiveUp", true );
			}
		};

		mDlgMsgBox = dlg;
	}

	/// <summary>
	/// Hides the base dialog's Path so this variant loads its own prefab.
	/// </summary>
	public new static string Path = "UI/Battle/DlgGamePauseCVC";
}
