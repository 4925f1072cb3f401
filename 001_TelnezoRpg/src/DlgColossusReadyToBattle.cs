/// <summary>
/// Ready-to-battle dialog of the colossus dungeon of the day: the general ready-to-battle dialog on
/// the colossus prefab.
/// </summary>
public class DlgColossusReadyToBattle : DlgReadyToBattle
{
	public static new string Path = "UI/SelectStage/DlgColossusReadyToBattle";
}
