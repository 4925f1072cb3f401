// Stand-in for NGUI (UIAtlas): only the members the game's scripts call. Atlases are art: an atlas holds nothing.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
