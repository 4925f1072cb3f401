// Stand-in for NGUI (TweenColor): only the members the game's scripts call.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.color = new Color(
            from.r + (to.r - from.r) * factor,
            from.g + (to.g - from.g) * factor,
            from.b + (to.b - from.b) * factor,
            from.a + (to.a - from.a) * factor);
    }
}
