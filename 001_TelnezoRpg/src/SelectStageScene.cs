using TelnezoRpg;

/// <summary>
/// The stage select scene. ShowDlgReadyGame_NextSubStageId is the sub stage whose ready-to-battle dialog
/// opens next (0 for none); a retried battle starts on it again.
/// </summary>
public class SelectStageScene : BaseScene
{
	public static uint ShowDlgReadyGame_NextSubStageId;
}
