using TelnezoRpg;

/// <summary>
/// Asks the player, after a mission chapter's milestone, to review the game; closing it asks no more.
/// </summary>
public class DlgMessageReviewBox : Dialog
{
	public static string Path = "UI/Common/DlgMessageReviewBox";

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		UIHelper.SetLabelText(transform, "Dialog/Message", StringTable.Get("ustr.review.desc"));
	}
}
