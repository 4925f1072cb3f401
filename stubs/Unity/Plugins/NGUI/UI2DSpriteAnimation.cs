// Stand-in for NGUI (UI2DSpriteAnimation): a sprite frame animation, whose frames are art; only the members the game's scripts call.
using UnityEngine;

public class UI2DSpriteAnimation : MonoBehaviour
{
    /// <summary>Seconds before the animation starts.</summary>
    public float delay;
}
