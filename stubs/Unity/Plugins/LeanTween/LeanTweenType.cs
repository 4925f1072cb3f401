// Stand-in for the LeanTween plug-in (LeanTweenType): only the members the game's scripts call.
public enum LeanTweenType
{
    linear,
    easeOutQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutQuart,
    easeOutSine,
    easeInOutSine,
    easeOutBounce,
}
