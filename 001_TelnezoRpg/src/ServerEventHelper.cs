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

    /// <summary>A running event's title, or a booster's: the text of "str.booster.TYPE".</summary>
    public static string GetEventTitleString(ClientUserBooster.UserBoostInfo e)
    {
        if (e.CurrServerEvent != null)
        {
            return GetEventTitleString(e.CurrServerEvent);
        }
        return StringTable.Get("str.booster." + e.BoostType.ToString().ToLowerInvariant());
    }
}
