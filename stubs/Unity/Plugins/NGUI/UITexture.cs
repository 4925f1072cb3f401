// Stand-in for NGUI (UITexture): only the members the game's scripts call.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}
