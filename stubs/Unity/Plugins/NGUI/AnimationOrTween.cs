// Stand-in for NGUI (AnimationOrTween): only the members the game's scripts call.
namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Forward = 1 }
}
