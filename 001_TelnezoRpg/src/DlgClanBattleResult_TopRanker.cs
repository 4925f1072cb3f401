/// <summary>
/// The top rankers of a boss battle's result, opened by a tap on the result's top ranker panel.
/// </summary>
public class DlgClanBattleResult_TopRanker : Dialog
{
	public static string Path = "UI/Result/DlgClanBattleResult_TopRanker";

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}
}
