using UnityEngine;

/// <summary>
/// Base of the dungeon dialog's panels, with the kinds of dungeon the dialog offers.
/// </summary>
public class DlgDungeon_Panel_Base : MonoBehaviour
{
    /// <summary>The magic dungeons of each element, then the weekend (Saturday, Sunday) dungeons.</summary>
    public enum DungeonType
    {
        Magic,
        Dark,
        Fire,
        Water,
        Tree,
        Light,
        Sat,
        Sun,
    }
}
