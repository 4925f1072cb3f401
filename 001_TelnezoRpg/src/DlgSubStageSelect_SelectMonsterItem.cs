using Protocol;

/// <summary>
/// A monster card of a ready-to-battle list: the user's own monster, picked and unpicked with its
/// check mark.
/// </summary>
public class DlgSubStageSelect_SelectMonsterItem : MonsterItem
{
    public enum Mode
    {
        UserMonster,
    }

    public void SetData(Mode mode, MsgUserMonster userMonster)
    {
        SetData(userMonster, false, true);
    }
}
