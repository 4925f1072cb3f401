// Stand-in for NGUI (UIWidgetContainer): only the members the game's scripts call.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
