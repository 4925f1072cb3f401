using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelnezoRpg.Tests
{
    /// <summary>
    /// One game for the whole test run, as a player plays it: the server stand-in in this process on
    /// a free loopback port, and the player's commands on the engine stand-in.
    /// </summary>
    public static class GameSession
    {
        private static int sPort;

        public static int Port
        {
            get
            {
                if (sPort == 0)
                {
                    // A fresh device: nothing patched yet.
                    foreach (string folder in new[] { Application.temporaryCachePath, System.IO.Path.Combine(Application.persistentDataPath, "download") })
                    {
                        if (System.IO.Directory.Exists(folder))
                        {
                            System.IO.Directory.Delete(folder, true);
                        }
                    }
                    sPort = FreePort();
                    Environment.SetEnvironmentVariable("TELNEZO_SERVER", "127.0.0.1:" + sPort);
                    new Thread(() => GameServer.Program.Main(new string[0])) { IsBackground = true }.Start();
                    Assert.True(Until(() => Listening(sPort), 20f), "the server stand-in did not start");
                }
                return sPort;
            }
        }

        /// <summary>The lobby, reached through the intro's patch and login; open dialogs are closed.</summary>
        public static void ToLobby()
        {
            Assert.NotEqual(0, Port);
            if (SceneManager.CurrScene == SceneManager.SceneLobby)
            {
                Dialog.Clear();
                Player.Program.RunSeconds(0.2f);
                return;
            }
            // The engine's first load of the intro: the game's scene names start afresh.
            SceneManager.CurrScene = string.Empty;
            UnityEngine.SceneManagement.SceneManager.LoadScene(SceneManager.SceneIntro);
            Assert.True(Until(() => SceneManager.CurrScene == SceneManager.SceneLobby && Player.Program.Find("UIRoot/Container/LobbyUI(Clone)") != null, 40f), "the lobby was not reached");
        }

        /// <summary>A fresh login: the intro again, then the lobby.</summary>
        public static void LoginAgain()
        {
            SceneManager.CurrScene = string.Empty;
            ToLobby();
        }

        /// <summary>
        /// The lobby's ship made again (as after a ship change) at that tutorial step, so that its parts make that
        /// step's tags; then the step as it was, and the tags made gone.
        /// </summary>
        public static void AtTutorialStep(Protocol.TutorialStep step, Action inLobby)
        {
            ToLobby();
            Protocol.MsgUser user = UserDataManager.instance.User.Msg;
            uint kept = user.tutorial_step;
            System.Collections.Generic.List<Transform> before = new System.Collections.Generic.List<Transform>();
            foreach (Transform t in GlobalGOHolder.UIDynamic.transform)
            {
                before.Add(t);
            }
            user.tutorial_step = (uint)step;
            try
            {
                ((LobbyScene)SceneManager.Scene).OnReloadLobbySceneByExternal();
                Player.Program.RunSeconds(0.2f);
                inLobby();
            }
            finally
            {
                user.tutorial_step = kept;
                foreach (Transform t in GlobalGOHolder.UIDynamic.transform)
                {
                    if (!before.Contains(t))
                    {
                        UnityEngine.Object.Destroy(t.gameObject);
                    }
                }
                Dialog.Clear();
                Player.Program.RunSeconds(0.1f);
            }
        }

        /// <summary>A player's command, followed by a second of frames.</summary>
        public static void Do(string command, string rest)
        {
            Player.Program.Run(command, rest);
            Player.Program.RunSeconds(1f);
        }

        /// <summary>Runs frames until the condition holds or the seconds pass.</summary>
        public static bool Until(Func<bool> done, float seconds)
        {
            for (float waited = 0f; waited < seconds; waited += 0.1f)
            {
                if (done())
                {
                    return true;
                }
                Player.Program.RunSeconds(0.1f);
            }
            return done();
        }

        /// <summary>What the player prints on standard error (exceptions, errors) while playing.</summary>
        public static string Errors(Action play)
        {
            System.IO.TextWriter stderr = Console.Error;
            System.IO.StringWriter errors = new System.IO.StringWriter();
            Console.SetError(errors);
            try
            {
                play();
            }
            finally
            {
                Console.SetError(stderr);
            }
            return errors.ToString();
        }

        public static string Label(string path)
        {
            GameObject go = Player.Program.Find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int FreePort()
        {
            for (int i = 0; i < 20; i++)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                if (port < 65535 && !Listening(port + 1))
                {
                    return port;
                }
            }
            throw new InvalidOperationException("no free port");
        }
    }
}
