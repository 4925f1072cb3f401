namespace TelnezoRpg
{
    /// <summary>
    /// Keys under which screens register for server answers (Client.RegisterPacketHandler).
    /// </summary>
    public enum PacketId : uint
    {
        FRIEND_BASE = 1,
        RSP_GET_EVENT_LIST = 2,
        RSP_GET_SUPER_EVOLUTION_FESTIVAL_BONUS = 3,
    }
}
