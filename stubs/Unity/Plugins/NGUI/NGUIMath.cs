// Stand-in for NGUI (NGUIMath): only the members the game's scripts call.
using UnityEngine;

public static class NGUIMath
{
    public static Color HexToColor(uint val)
    {
        float r = ((val >> 24) & 0xFF) / 255f;
        float g = ((val >> 16) & 0xFF) / 255f;
        float b = ((val >> 8) & 0xFF) / 255f;
        float a = (val & 0xFF) / 255f;
        return new Color(r, g, b, a);
    }
}
