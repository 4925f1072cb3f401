/*
 * Keeps one chat socket, opened on demand by VerifyingConnection on a worker task. SendLine builds
 * outgoing lines from the current user and PublicChannel. It sends them at once when the socket is
 * open, or queues them while it connects so that OnOpen flushes them after the join line. The
 * socket's thread only queues incoming text; Update drains it each frame into Receive, which
 * parses it, appends chat entries to a capped list and calls the handlers registered for the
 * event. MoveRoom sets PublicChannel, and the server's echo of our own join can overwrite it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Clover;
using Newtonsoft.Json.Linq;
using UnityEngine;
using WebSocketSharp;

namespace TelnezoRpg
{
    /// <summary>
    /// The public chat: a WebSocket to the chat server (the game server's port + 1). Lines are JSON
    /// objects {"ev", "room", "id", "name", "msg"}; what arrives is turned into chat entries in a
    /// frame on the main thread and handed to the handlers registered for its event name.
    /// </summary>
    public class WebSocketConnection : MonoBehaviourSingleton<WebSocketConnection>
    {
        public delegate void RecvHandlerDelegate(string ev, object data);

        /// <summary>
        /// ChatList never grows past this; the oldest entry is dropped first.
        /// </summary>
        private const int MaxChatCount = 100;

        /// <summary>
        /// Event names match ignoring case, so "Chat" and "chat" share one handler list.
        /// </summary>
        private readonly Dictionary<string, List<RecvHandlerDelegate>> mHandlers =
            new Dictionary<string, List<RecvHandlerDelegate>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Filled on the socket's callback thread and drained on the main thread in Update; the
        /// concurrent queue lets both sides use it without a lock.
        /// </summary>
        private readonly ConcurrentQueue<string> mReceived = new ConcurrentQueue<string>();
        /// <summary>
        /// Holds lines built while the socket is still connecting; OnOpen sends them after the join
        /// line.
        /// </summary>
        private readonly ConcurrentQueue<string> mUnsent = new ConcurrentQueue<string>();
        private WebSocket mSocket;

        public List<ChatItem> ChatList { get; } = new List<ChatItem>();

        public List<string> LuckyDrawChatMessages { get; } = new List<string>();

        /// <summary>
        /// Written into every outgoing line as the room; starts as "1".
        /// </summary>
        public string PublicChannel { get; private set; } = "1";

        public static bool isAlive
        {
            get { return IsValid(); }
        }

        public static string ChatUrl
        {
            get
            {
                string address = Client.ServerAddress;
                int colon = address.LastIndexOf(':');
                int port = colon >= 0 ? int.Parse(address.Substring(colon + 1)) : 80;
                string host = colon >= 0 ? address.Substring(0, colon) : address;
                return "ws://" + host + ":" + (port + 1) + "/chat";
            }
        }

        public void RegistRecvHandler(string ev, RecvHandlerDelegate handler)
        {
            List<RecvHandlerDelegate> list;
            if (!mHandlers.TryGetValue(ev, out list))
            {
                list = new List<RecvHandlerDelegate>();
                mHandlers[ev] = list;
            }
            // A handler registered twice for one event is kept once, so it runs once per line.
            if (!list.Contains(handler))
            {
                list.Add(handler);
            }
        }

        public void UnRegistRecvHandler(string ev, RecvHandlerDelegate handler)
        {
            List<RecvHandlerDelegate> list;
            if (mHandlers.TryGetValue(ev, out list))
            {
                // Unknown events or handlers are ignored, and an emptied list stays in the
                // dictionary.
                list.Remove(handler);
            }
        }

        /// <summary>Opens the socket (and joins the current room) when it is not open.</summary>
        public void VerifyingConnection()
        {
            // An open or connecting socket is reused; otherwise a new one is built and replaces
            // the field.
            if (mSocket != null && (mSocket.ReadyState == WebSocketState.Open || mSocket.ReadyState == WebSocketState.Connecting))
            {
                return;
            }
            WebSocket socket = new WebSocket(ChatUrl);
            // Runs on the socket's thread, so it only queues the text for Update.
            socket.OnMessage += (sender, e) => mReceived.Enqueue(e.Data);
            socket.OnOpen += (sender, e) =>
            {
                // The join goes out before the queued lines, so they reach the room after it.
                SendLine("join", string.Empty);
                string unsent;
                while (mUnsent.TryDequeue(out unsent))
                {
                    socket.Send(unsent);
                }
            };
            mSocket = socket;
            // Connect runs on a worker task so the caller returns at once.
            Task.Run(() => socket.Connect());
        }

        public void MoveRoom(int channelNo)
        {
            // The room changes locally first, so the moveRoom line already carries the new number.
            PublicChannel = channelNo.ToString();
            SendLine("moveRoom", string.Empty);
        }

        /// <summary>Sends a chat line to the current room.</summary>
        public void SendChat(string message)
        {
            // May start a connection, in which case the chat line is queued until the socket
            // opens.
            VerifyingConnection();
            SendLine("chat", message);
        }

        private void SendLine(string ev, string message)
        {
            // With no socket yet the line is dropped, and it is also dropped when the socket is
            // closing or closed.
            if (mSocket == null)
            {
                return;
            }
            UserData user = UserDataManager.instance.User;
            JObject line = new JObject();
            line["ev"] = ev;
            line["room"] = PublicChannel;
            // With no user, id and name go out as empty strings.
            line["id"] = user != null ? user.UserId.ToString() : string.Empty;
            line["name"] = user != null ? user.Name : string.Empty;
            line["msg"] = message ?? string.Empty;
            if (mSocket.ReadyState == WebSocketState.Open)
            {
                mSocket.Send(line.ToString(Newtonsoft.Json.Formatting.None));
            }
            else if (mSocket.ReadyState == WebSocketState.Connecting)
            {
                // Lines typed while the socket opens go out after the room is joined.
                mUnsent.Enqueue(line.ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        void Update()
        {
            string text;
            // Empties the queue every frame, so ChatList and the handlers are only touched on the
            // main thread.
            while (mReceived.TryDequeue(out text))
            {
                Receive(text);
            }
        }

        private void Receive(string text)
        {
            JObject line;
            try
            {
                line = JObject.Parse(text);
            }
            catch (Exception)
            {
                // Text that is not a JSON object is skipped silently.
                return;
            }
            // Missing fields become empty strings, so the comparisons below never meet null.
            string ev = (string)line["ev"] ?? string.Empty;
            string id = (string)line["id"] ?? string.Empty;
            string name = (string)line["name"] ?? string.Empty;
            string msg = (string)line["msg"] ?? string.Empty;
            string room = (string)line["room"] ?? string.Empty;
            UserData user = UserDataManager.instance.User;
            bool isMe = user != null && id == user.UserId.ToString();

            object data;
            if (ev.Equals("join", StringComparison.OrdinalIgnoreCase))
            {
                JoinChatItem item = new JoinChatItem();
                item.SetData(id, name, string.Format("{0} : {1}", name, room));
                item.IsMe = isMe;
                if (isMe)
                {
                    // Our own join, echoed by the server, decides which room we are in.
                    PublicChannel = room;
                }
                data = item;
            }
            else if (ev.Equals("moveRoom", StringComparison.OrdinalIgnoreCase))
            {
                SystemChatItem item = new SystemChatItem();
                item.SetData(id, name, room);
                item.IsMe = isMe;
                data = item;
            }
            else if (ev.StartsWith("CaptureFestivalLuckyDraw", StringComparison.OrdinalIgnoreCase))
            {
                // Newest first, with no cap; this string never enters ChatList.
                LuckyDrawChatMessages.Insert(0, msg);
                data = msg;
            }
            else
            {
                ChatItem item = new ChatItem();
                item.SetData(id, name, msg);
                item.IsMe = isMe;
                data = item;
            }
            ChatItem chatItem = data as ChatItem;
            if (chatItem != null)
            {
                ChatList.Add(chatItem);
                // With 100 entries, the 101st add removes index 0 and leaves 100.
                if (ChatList.Count > MaxChatCount)
                {
                    ChatList.RemoveAt(0);
                }
            }
            List<RecvHandlerDelegate> list;
            if (mHandlers.TryGetValue(ev, out list))
            {
                // Iterating a copy lets a handler register or unregister during the call.
                foreach (RecvHandlerDelegate handler in list.ToArray())
                {
                    // Handlers receive the lowercased name whatever case the server sent.
                    handler(ev.ToLowerInvariant(), data);
                }
            }
        }

        void OnDestroy()
        {
            if (mSocket != null)
            {
                WebSocket socket = mSocket;
                // The socket is captured in a local because the field is cleared next, and Close
                // runs on a task.
                Task.Run(() => socket.Close());
                mSocket = null;
            }
        }
    }
}
