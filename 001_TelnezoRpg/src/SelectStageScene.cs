using TelnezoRpg;

/// <summary>
/// The stage select scene. ShowDlgReadyGame_NextSubStageId is the sub stage whose ready-to-battle dialog
/// opens next (0 for none); a retried battle starts on it again.
/// </summary>
public class SelectStageScene : BaseScene
{
	/// <summary>The panels the scene can open on start.</summary>
	public enum PanelType
	{
		None,
		StarmonLab,
		Clan,
		Dungeon,
	}

	/// <summary>The panel to open when the scene next starts.</summary>
	public static PanelType ShowPanel = PanelType.None;

	/// <summary>The stage whose ready-to-battle dialog opens next (0 for none).</summary>
	public static uint ShowDlgReadyGame_NextStageId;

	/// <summary>The find-friend dungeon history whose ready-to-battle dialog opens next (0 for none).</summary>
	public static ulong ShowDlgReadyGame_FriendDungeonFindHistoryId;

	public static uint ShowDlgReadyGame_NextSubStageId;

	/// <summary>The dungeon panel to open when the scene next starts.</summary>
	public static DlgDungeon.PanelType ShowDungeonSubStagePanel;
}
