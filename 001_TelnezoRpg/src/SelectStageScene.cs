using TelnezoRpg;

/// <summary>
/// The stage select scene (its map is engine content). ShowDlgReadyGame_NextSubStageId is the sub stage whose
/// ready-to-battle dialog opens next (0 for none); a retried battle starts on it again. ShowDlgReadyGame_NextStageId
/// is the scenario stage whose ready-to-battle dialog opens next, at the difficulty noted for it. On start the scene opens
/// what its callers asked for, once, and clears it.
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

	private static DlgDungeon.PanelType sShowDungeonSubStagePanel;
	private static bool sDungeonSubStagePanelAsked;

	/// <summary>
	/// The dungeon panel to open when the scene next starts (the dungeon dialog opens on it): setting one asks
	/// for the dungeon dialog; setting the default, AllDay, is how the callers clear it.
	/// </summary>
	public static DlgDungeon.PanelType ShowDungeonSubStagePanel
	{
		get { return sShowDungeonSubStagePanel; }
		set
		{
			sShowDungeonSubStagePanel = value;
			sDungeonSubStagePanelAsked = value != DlgDungeon.PanelType.AllDay;
		}
	}

	protected override void Start()
	{
		base.Start();
		CheckShowPanel();
		InitCompleted();
	}

	/// <summary>
	/// The panel asked for, then the asked sub stage's ready-to-battle dialog over it, as the dungeon panels open it,
	/// or the asked scenario stage's.
	/// </summary>
	private void CheckShowPanel()
	{
		PanelType panel = ShowPanel;
		bool dungeon = panel == PanelType.Dungeon || sDungeonSubStagePanelAsked;
		Protocol.MsgDungeonSubStage subStage = GameDataManager.instance.GetDungeonSubStage(ShowDlgReadyGame_NextSubStageId);
		GameDataManager.StageLinkItem stage = GameDataManager.instance.GetStageLinkItem(ShowDlgReadyGame_NextStageId, GameDataManager.instance.GetUserStageDifficulty(ShowDlgReadyGame_NextStageId));
		ShowPanel = PanelType.None;
		sDungeonSubStagePanelAsked = false;
		ShowDlgReadyGame_NextStageId = 0;
		ShowDlgReadyGame_NextSubStageId = 0;
		if (dungeon)
		{
			Dialog.Create<DlgDungeon>();
		}
		else if (panel == PanelType.StarmonLab)
		{
			Dialog.Create<DlgStarmonLab>();
		}
		else if (panel == PanelType.Clan)
		{
			Dialog.Create<DlgClanManageLobby>();
		}
		if (subStage != null)
		{
			DlgReadyToBattle dlg = Dialog.Create<DlgReadyToBattle>();
			dlg.SetOnDialogPreRefresh = () => dlg.SetData(subStage);
		}
		else if (stage != null)
		{
			DlgReadyToBattle dlg = Dialog.Create<DlgReadyToBattle>();
			dlg.SetOnDialogPreRefresh = () => dlg.SetData(stage);
		}
	}
}
