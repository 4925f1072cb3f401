// Stand-in for NGUI (UIWidget): only the members the game's scripts call.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { Left, Center }
    public enum AspectRatioSource { Free, BasedOnWidth }

    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;
    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;

    public override float alpha { get { return color.a; } set { color.a = value; } }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}
