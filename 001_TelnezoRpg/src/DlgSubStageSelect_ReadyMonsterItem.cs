using Protocol;

/// <summary>
/// A monster card of the stage select: a stage's monster (the boss a dungeon shows) or one of the user's.
/// </summary>
public class DlgSubStageSelect_ReadyMonsterItem : MonsterItem
{
	public enum Mode
	{
		StageMonster,
		UserMonster,
	}

	public Mode CurrMode { get; private set; }

	public void SetData(Mode mode, MsgUserMonster userMonster)
	{
		CurrMode = mode;
		SetData(userMonster, false, true, false, true);
	}
}
