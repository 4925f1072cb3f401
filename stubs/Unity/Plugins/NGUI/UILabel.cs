// Stand-in for NGUI (UILabel), with the game's font size categories: only the members the game's scripts call.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum FontSizeCategory { Size1, Size2, Size3, Size4, Size5 }

    public string text = "";
    public FontSizeCategory SelectedFontSizeCategory = FontSizeCategory.Size3;
    public bool supportEncoding = true;
    public Font trueTypeFont;
    public int overflowWidth;

    // Nothing is laid out: the text is printed whole, at a width of half the height per character.
    public string processedText { get { return text ?? ""; } }

    public Vector2 printedSize { get { return new Vector2(processedText.Length * height * 0.5f, height); } }
}
