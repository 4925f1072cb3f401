// Stand-in for NGUI (UISpriteData): only the members the game's scripts call.
public class UISpriteData
{
    public int width;
    public int height;
}
