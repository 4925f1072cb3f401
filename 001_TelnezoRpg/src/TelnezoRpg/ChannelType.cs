namespace TelnezoRpg
{
    /// <summary>
    /// Which chat channel a message belongs to.
    /// </summary>
    public enum ChannelType
    {
        GROUP,
    }
}
