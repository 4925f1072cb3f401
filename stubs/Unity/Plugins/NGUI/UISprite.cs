// Stand-in for NGUI (UISprite): only the members the game's scripts call.
public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    public string spriteName;

    public void MakePixelPerfect() { }
}
