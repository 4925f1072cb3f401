using TelnezoRpg;


/// <summary>
/// Select Display at exploration ready
/// </summary>
public class DlgExplorationSelect_ReadyMonsterItem : MonsterItem
{



}
