// Stand-in for NGUI (UISlider): only the members the game's scripts call.
public class UISlider : UIWidgetContainer
{
    public float value;
}
