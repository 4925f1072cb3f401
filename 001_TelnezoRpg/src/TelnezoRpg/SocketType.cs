namespace TelnezoRpg
{
    /// <summary>
    /// Which chat socket a message belongs to.
    /// </summary>
    public enum SocketType
    {
        PUBLIC,
    }
}
