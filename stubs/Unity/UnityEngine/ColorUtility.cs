// Stand-in for the Unity engine (UnityEngine.ColorUtility): only the members the game's scripts call.
using System.Globalization;

namespace UnityEngine
{
    public static class ColorUtility
    {
        // "#RGB", "#RRGGBB" or "#RRGGBBAA".
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(1f, 1f, 1f, 1f);
            // Rejects colour names such as red and the four-digit #RGBA form, both of which Unity
            // accepts.
            if (string.IsNullOrEmpty(htmlString) || htmlString[0] != '#')
                return false;
            string hex = htmlString.Substring(1);
            if (hex.Length == 3)
                hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
            if (hex.Length == 6)
                hex += "FF";
            uint v;
            if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
                return false;
            color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            return true;
        }
    }
}
