// Stand-in for the FXMaker plug-in (NcStickOnCamera): only the members the game's scripts call.
using UnityEngine;

public class NcStickOnCamera : MonoBehaviour
{
    public bool RepositionOnReplay = true;
}
