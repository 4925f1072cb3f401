using Protocol;

/// <summary>
/// The star stones of one element, one entry a grade (low, middle, high), as the combine and divide
/// lists show them.
/// </summary>
public class CategorizedStone
{
    public MonsterElementType typeElement;
    public PossessedStoneCount[] stones;
    public int index;
}
