/// <summary>
/// A team of four picked monsters in a clan or boss dungeon's ready-to-battle dialog: the same team as
/// an exploration's (MonsterItem1..MonsterItem4, kept in step with the list's marks).
/// </summary>
public class DlgClanReadyToBattle_ReadyMonsterTeam : DlgReadyToExploration_ReadyMonsterTeam
{
}
