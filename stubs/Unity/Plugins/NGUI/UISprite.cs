// Stand-in for NGUI (UISprite): only the members the game's scripts call.
public class UISprite : UIBasicSprite
{
    UIAtlas mAtlas;
    static UIAtlas sBlankAtlas;

    // Atlases are art: a sprite whose prefab is not written draws from one blank placeholder atlas.
    public UIAtlas atlas
    {
        get
        {
            if (mAtlas == null)
            {
                if (sBlankAtlas == null)
                {
                    UnityEngine.GameObject go = new UnityEngine.GameObject("BlankAtlas");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    sBlankAtlas = go.AddComponent<UIAtlas>();
                }
                mAtlas = sBlankAtlas;
            }
            return mAtlas;
        }
        set { mAtlas = value; }
    }
    public string spriteName;

    public void MakePixelPerfect() { }
}
