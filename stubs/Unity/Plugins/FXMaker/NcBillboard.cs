// Stand-in for the FXMaker plug-in (NcBillboard): only the members the game's scripts call.
using UnityEngine;

public class NcBillboard : MonoBehaviour
{
    public Camera ProperCamera;
}
