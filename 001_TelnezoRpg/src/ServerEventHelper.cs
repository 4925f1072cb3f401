using Protocol;
using TelnezoRpg;

/// <summary>Texts of the server's running events.</summary>
public static class ServerEventHelper
{
    /// <summary>The event's title: the text of "str.server.event.TYPE", TYPE the event type in lower case.</summary>
    public static string GetEventTitleString(MsgRunningServerEvent e)
    {
        return StringTable.Get("str.server.event." + e.event_type.ToString().ToLowerInvariant());
    }
}
