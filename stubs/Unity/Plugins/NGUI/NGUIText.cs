// Stand-in for NGUI (NGUIText): only the members the game's scripts call.
using System.Text.RegularExpressions;

public static class NGUIText
{
    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        return Regex.Replace(text, @"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisu]|/?sub|/?sup|/?url[^\]]*|c|/c)\]", "");
    }
}
