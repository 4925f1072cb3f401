// Stand-in for NGUI (UIGrid): only the members the game's scripts call.
public class UIGrid : UIWidgetContainer
{
    public void Reposition() { }
}
