/// <summary>
/// The arena's dialog. Its content is the prefab's; it refreshes the panel it shows, the arena's
/// ranking.
/// </summary>
public class DlgArena : Dialog
{
	public static string Path = "UI/Arena/DlgArena";

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		GetDialogChild("Panels/RankPanel").GetComponent<DlgArena_RankPanel>().Refresh();
	}
}
