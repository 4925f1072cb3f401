using UnityEngine;

/// <summary>
/// The battle's pause dialog. Derived pause dialogs add their own buttons and keep the message box
/// they opened in mDlgMsgBox while it is up.
/// </summary>
public class DlgGamePause : Dialog
{
	protected DlgMessageBox mDlgMsgBox;

	public static string Path = "UI/Battle/DlgGamePause";
}
