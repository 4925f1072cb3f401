using System;

/// <summary>
/// The tutorial's cover over the screen; its "BtnNext" tells the running tutorial to go on.
/// </summary>
public class TutorialPanel : Dialog
{
	public static string Path = "UI/Tutorial/TutorialPanel";

	public Action SetOnNext;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnNext", "OnBtnNext");
	}

	private void OnBtnNext()
	{
		if (SetOnNext != null)
		{
			SetOnNext();
		}
	}
}
