// Stand-in for NGUI (UICamera): only the members the game's scripts call.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public LayerMask eventReceiverMask;
}
