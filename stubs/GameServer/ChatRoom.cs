// Stand-in for the game's chat server: echoes each line to everyone in the sender's room.
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace GameServer
{
    /// <summary>
    /// One chat connection. Lines are JSON objects {"ev","room","id","name","msg"}: "join" and
    /// "moveRoom" put the sender in "room" and tell the room with a "join" line; anything else is
    /// echoed to everyone in the sender's room.
    /// </summary>
    public class ChatRoom : WebSocketBehavior
    {
        private string mRoom = "1";

        protected override void OnMessage(MessageEventArgs e)
        {
            JObject line;
            try
            {
                line = JObject.Parse(e.Data);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return;
            }
            string ev = (string)line["ev"] ?? string.Empty;
            if (ev == "join" || ev == "moveRoom")
            {
                mRoom = (string)line["room"] ?? "1";
                line["ev"] = "join";
            }
            string text = line.ToString(Newtonsoft.Json.Formatting.None);
            foreach (IWebSocketSession session in Sessions.Sessions)
            {
                ChatRoom other = session as ChatRoom;
                if (other != null && other.mRoom == mRoom)
                {
                    Sessions.SendTo(text, session.ID);
                }
            }
        }
    }
}
