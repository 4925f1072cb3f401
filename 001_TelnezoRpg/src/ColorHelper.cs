/*
 * Fixed UI colours built from 0–255 channel values, plus their six-digit hex text for colouring
 * NGUI labels inline.
 */
using UnityEngine;

/// <summary>The UI's palette, by the numbers the design gives its text colours.</summary>
public static class ColorHelper
{
    public static readonly Color white = new Color(1f, 1f, 1f);
    public static readonly Color black = new Color(0f, 0f, 0f);
    public static readonly Color _2 = Rgb(255, 241, 212);
    public static readonly Color _3 = Rgb(255, 255, 255);
    public static readonly Color _4 = Rgb(255, 222, 0);
    public static readonly Color _6_2 = Rgb(255, 186, 0);
    public static readonly Color _7 = Rgb(120, 255, 0);
    public static readonly Color _8 = Rgb(0, 186, 255);
    public static readonly Color _9 = Rgb(255, 60, 60);
    public static readonly Color _11 = Rgb(160, 160, 160);
    public static readonly Color _19 = Rgb(91, 62, 40);
    public static readonly Color _21 = Rgb(255, 132, 0);
    public static readonly Color _22 = Rgb(210, 110, 255);
    public static readonly Color _28 = Rgb(255, 228, 160);

    /// <summary>"RRGGBB" of the colour, as NGUI's [RRGGBB] text colour tag takes it.</summary>
    public static string ColorToHex(Color color)
    {
        // Red, green and blue only; alpha is dropped.
        return Byte(color.r) + Byte(color.g) + Byte(color.b);
    }

    private static string Byte(float v)
    {
        // Scales a 0..1 channel to 0..255 and rounds half up before "X2". For example, 186/255
        // gives 186.5, which truncates to 186 and prints "BA", so _6_2 becomes "FFBA00". The
        // channel is not clamped.
        return ((int)(v * 255f + 0.5f)).ToString("X2");
    }

    private static Color Rgb(int r, int g, int b)
    {
        // Alpha is left at 1, the default of Unity's three-argument Color constructor.
        return new Color(r / 255f, g / 255f, b / 255f);
    }
}
