namespace Clover
{
    /// <summary>
    /// HTTP status of an answer from the game's servers; NetworkError when no answer came at all.
    /// </summary>
    public enum HttpResponseCode
    {
        NetworkError = 0,
        OK = 200,
    }
}
