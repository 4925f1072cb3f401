/// <summary>How an item icon is drawn: a plain item, or a star stone in its grade's frame.</summary>
public static class CommonIcon
{
    public enum IconType
    {
        ITEM,
        BEYOND_STONE_GRADE
    }
}
