// Stand-in for NGUI (UIDragCamera), with the game's scene camera: only the members the game's scripts call.
using UnityEngine;

public class UIDragCamera : MonoBehaviour
{
    public Camera sceneDragCamera;
}
