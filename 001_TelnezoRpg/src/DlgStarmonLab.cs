/// <summary>
/// The Starmon lab dialog of the stage select: its exploration panel (Contents/Exploration), the list
/// of the areas to explore.
/// </summary>
public class DlgStarmonLab : Dialog
{
	public static string Path = "UI/SelectStage/DlgStarmonLab";

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("Top/BtnBack", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		GetDialogChild("Contents/Exploration").GetComponent<DlgStarmonLab_ExplorationPanel>().Refresh();
	}
}
