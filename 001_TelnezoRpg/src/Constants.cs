/// <summary>
/// The game's fixed values: the reference screen size the UI is laid out for.
/// </summary>
public static class Constants
{
    public const float DefaultScreenWidth = 640f;
    public const float DefaultScreenHeight = 960f;
}
