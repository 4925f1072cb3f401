// Stand-in for the game's server: serves the Request/Response envelope over HTTP, the chat socket and the board.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using WebSocketSharp.Server;

namespace GameServer
{
    /// <summary>
    /// Listens on 127.0.0.1 at the port of TELNEZO_SERVER (host:port, default 127.0.0.1:18080):
    /// POST / answers a protobuf Request with a Response (see Answerer), GET /board/... answers a
    /// board page of the account file's messages, GET /patch/... answers the patch files shipped beside it (the bundle list
    /// patch/version.json, whose urls are relative to it, and the files it names), GET /rank/NAME
    /// answers that ranking's rows (JSON, from the account file), and the chat
    /// WebSocket runs at the next port (/chat).
    /// </summary>
    public static class Program
    {
        public const string ServerAddressEnv = "TELNEZO_SERVER";

        public static int Main(string[] args)
        {
            string address = Environment.GetEnvironmentVariable(ServerAddressEnv);
            if (string.IsNullOrEmpty(address))
            {
                address = "127.0.0.1:18080";
            }
            int port = int.Parse(address.Substring(address.LastIndexOf(':') + 1));

            string accountPath = Path.Combine(AppContext.BaseDirectory, "account.json");
            Answerer answerer = new Answerer(File.ReadAllText(accountPath));

            WebSocketServer chat = new WebSocketServer(IPAddress.Loopback, port + 1);
            chat.AddWebSocketService<ChatRoom>("/chat");
            chat.Start();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("GameServer: http://127.0.0.1:{0}/ (chat ws://127.0.0.1:{1}/chat)", port, port + 1);

            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context, answerer));
            }
            return 0;
        }

        /// <summary>The file under the patch folder beside the program for the path /patch/....</summary>
        private static string PatchFile(string urlPath)
        {
            return Path.Combine(AppContext.BaseDirectory, "patch", Uri.UnescapeDataString(urlPath.Substring("/patch/".Length)));
        }

        private static void Serve(HttpListenerContext context, Answerer answerer)
        {
            try
            {
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                byte[] body;
                if (request.HttpMethod == "POST")
                {
                    MemoryStream input = new MemoryStream();
                    request.InputStream.CopyTo(input);
                    body = answerer.Answer(input.ToArray());
                    response.ContentType = "application/x-protobuf";
                }
                else if (request.Url.AbsolutePath.StartsWith("/board"))
                {
                    body = Encoding.UTF8.GetBytes(answerer.Board(request.Url.AbsolutePath.Substring("/board/".Length), request.Url.Query));
                    response.ContentType = "application/json";
                }
                else if (request.Url.AbsolutePath.StartsWith("/rank/"))
                {
                    body = Encoding.UTF8.GetBytes(answerer.Rank(request.Url.AbsolutePath.Substring("/rank/".Length)));
                    response.ContentType = "application/json";
                }
                else if (request.Url.AbsolutePath.StartsWith("/patch/") && File.Exists(PatchFile(request.Url.AbsolutePath)))
                {
                    body = File.ReadAllBytes(PatchFile(request.Url.AbsolutePath));
                    response.ContentType = "application/octet-stream";
                }
                else
                {
                    response.StatusCode = 404;
                    body = new byte[0];
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.OutputStream.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer: " + e.Message);
                try
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
