/// <summary>
/// The dungeon dialog. PanelType names its panels; a scene keeps the panel to open next.
/// </summary>
public class DlgDungeon : Dialog
{
	public enum PanelType
	{
		AllDay,
		Dragon,
	}
}
