/// <summary>
/// The effect settings of a team battle (how much of the battle's effects is shown): the prefab's
/// toggles, for the kind of battle it was opened for.
/// </summary>
public class DlgClanReadyToBattle_Settings : Dialog
{
	public static string Path = "UI/SelectStage/DlgClanReadyToBattle_Settings";

	public enum BattleType
	{
		Clan,
		CVC,
	}

	public BattleType CurrBattleType { get; private set; }

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	public void SetBattleType(BattleType battleType)
	{
		CurrBattleType = battleType;
	}
}
