// Stand-in for the FXMaker plug-in (NcCurveAnimation): only the members the game's scripts call. Effects are art: nothing is drawn.
using UnityEngine;

public class NcCurveAnimation : MonoBehaviour
{
    public void ResetAnimation() { }
}
