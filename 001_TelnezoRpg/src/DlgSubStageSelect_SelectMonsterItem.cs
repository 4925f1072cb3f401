/// <summary>
/// A monster card of the stage select's lists (recommended, exploring and walking monsters): the
/// stage select's card, picked from a list.
/// </summary>
public class DlgSubStageSelect_SelectMonsterItem : DlgSubStageSelect_ReadyMonsterItem
{
}
