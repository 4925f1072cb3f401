// Stand-in for NGUI (UIPanel): only the members the game's scripts call.
using UnityEngine;

public class UIPanel : UIRect
{
    public int depth;
    public Vector2 clipOffset;
    public float height = 720f;
}
