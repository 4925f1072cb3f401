/*
 * Runs each GET on a pool thread through one shared HttpClient and queues the listener call for
 * Update, so listeners are always called on the main thread and may touch Unity objects.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace Clover
{
    /// <summary>
    /// Sends GET requests and hands each answer to its listener in a later frame, on the main thread.
    /// </summary>
    public class BestHttpConnection : MonoBehaviour
    {
        private static readonly HttpClient sHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        private readonly ConcurrentQueue<Action> mDone = new ConcurrentQueue<Action>();

        public void Get(string url, IHttpConnectionListener listener)
        {
            Task.Run(async () =>
            {
                // Stays NetworkError only when the request throws, for example on a timeout or
                // with no connection; any status that was answered, 404 or 500 included, is passed
                // on with its body.
                HttpResponseCode code = HttpResponseCode.NetworkError;
                MemoryStream body = new MemoryStream();
                try
                {
                    using (HttpResponseMessage rsp = await sHttp.GetAsync(url))
                    {
                        code = (HttpResponseCode)(int)rsp.StatusCode;
                        await rsp.Content.CopyToAsync(body);
                        // Rewound so the listener reads the body from its start; the stream is
                        // handed to the listener and never disposed here.
                        body.Position = 0;
                    }
                }
                catch (Exception)
                {
                    code = HttpResponseCode.NetworkError;
                }
                // Runs on a pool thread, so it goes through the concurrent queue; the closure
                // holds code and body as they stand once the request has finished.
                mDone.Enqueue(() => listener.onHttpResponse(code, body));
            });
        }

        void Update()
        {
            Action done;
            // Every answer that has arrived since the last frame is handled now, in arrival order.
            while (mDone.TryDequeue(out done))
            {
                done();
            }
        }
    }
}
