// Stand-in for NGUI (UIWrapContent): only the members the game's scripts call.
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public int itemSize = 100;
}
