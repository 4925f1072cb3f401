// Stand-in for NGUI (UIButtonColor): only the members the game's scripts call.
public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Pressed, Disabled }

    public State state = State.Normal;

    public void OnPress(bool isPressed)
    {
        if (state != State.Disabled) state = isPressed ? State.Pressed : State.Normal;
    }

    public void UpdateColor(bool instant) { }
}
