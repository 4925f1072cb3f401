/// <summary>Panel depths that must stay above the rest of the UI.</summary>
public static class DepthManager
{
    /// <summary>Network error boxes sit above every dialog and overlay.</summary>
    public const int NetworkErrorDepth = 1000;
}
