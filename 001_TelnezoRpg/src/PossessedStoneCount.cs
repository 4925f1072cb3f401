using Protocol;

/// <summary>
/// One grade of an element's star stone: its item, how many the user holds, what combining or
/// dividing it takes, and whether the list shows it selected.
/// </summary>
public struct PossessedStoneCount
{
    [System.Flags]
    public enum ItemStat
    {
        None = 0,
        Select = 1
    }

    public MsgItem item;
    public uint stoneCount;
    public int combineCount;
    public MsgPrice combinePrice;
    public int divideCount;
    public MsgPrice dividePrice;

    private ItemStat mStat;

    public void AddStat(ItemStat stat)
    {
        mStat |= stat;
    }

    public void RemoveStat(ItemStat stat)
    {
        mStat &= ~stat;
    }

    public bool IsStatOn(ItemStat stat)
    {
        return (mStat & stat) == stat;
    }
}
