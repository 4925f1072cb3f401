/*
 * Checks that the answer to a coupon request reaches a registered packet handler, both when the
 * call succeeds and when it fails. The first request goes to the configured server and must arrive
 * ok with a response. The second goes with TELNEZO_SERVER pointed at a closed local port and must
 * arrive not ok with no response. The finally block restores the address and unregisters the
 * handler, so later tests see the usual setup.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Clover;
using Protocol;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class ClientTests
    {
        private class CouponHandler
        {
            public readonly List<string> Answers = new List<string>();

            public void OnPacketRspCoupon(HttpResponseCode httpCode, Result resCode, RspCoupon rsp)
            {
                // Each answer is recorded as "ok:hasResponse", so a success reads "True:True" and
                // a failed call with no response reads "False:False".
                Answers.Add(Check.IsRspOk(httpCode, resCode) + ":" + (rsp != null));
            }
        }

        [Fact]
        public void AnAnswerReachesItsHandlerOkAndAFailedCallNotOk()
        {
            GameSession.ToLobby();
            CouponHandler handler = new CouponHandler();
            Client.instance.RegisterPacketHandler(handler);
            string address = Environment.GetEnvironmentVariable("TELNEZO_SERVER");
            try
            {
                Client.instance.RequestCoupon("ABCDEFGHIJKLMNOP");
                Assert.True(GameSession.Until(() => handler.Answers.Count == 1, 10f));
                Assert.Equal("True:True", handler.Answers[0]);

                // The server is down: nothing listens at the address.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                // Port 0 lets the operating system pick a free port, and stopping the listener at
                // once leaves nothing bound there.
                int closed = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Environment.SetEnvironmentVariable("TELNEZO_SERVER", "127.0.0.1:" + closed);
                Client.instance.RequestCoupon("ABCDEFGHIJKLMNOP");
                Assert.True(GameSession.Until(() => handler.Answers.Count == 2, 20f));
                Assert.Equal("False:False", handler.Answers[1]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TELNEZO_SERVER", address);
                Client.instance.UnregisterPacketHandler(handler);
            }
        }
    }
}
