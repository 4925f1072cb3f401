// Stand-in for NGUI (UIBasicSprite): only the members the game's scripts call.
public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Filled }
    public enum Flip { Nothing, Horizontally }

    public Type type = Type.Simple;
    public Flip flip = Flip.Nothing;
    public float fillAmount = 1f;
}
