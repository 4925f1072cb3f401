// Stand-in for the BestHTTP plug-in (BestHTTP.HTTPRequest): only the members the game's scripts call.
// Sends a real request through HttpClient; callbacks run on the main thread. With UseStreaming the
// body comes in batches of fragments of StreamFragmentSize bytes, the last batch marked finished.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
    public class HTTPRequest : IDisposable
    {
        private static readonly HttpClient sClient = new HttpClient();

        private readonly Uri mUri;
        private readonly OnRequestFinishedDelegate mCallback;
        private readonly CancellationTokenSource mCancel = new CancellationTokenSource();

        public HTTPRequest(Uri uri, HTTPMethods methodType, bool isKeepAlive, bool disableCache, OnRequestFinishedDelegate callback)
        {
            mUri = uri;
            DisableCache = disableCache;
            mCallback = callback;
        }

        public OnDownloadProgressDelegate OnProgress;
        public bool UseStreaming { get; set; }
        public bool DisableCache { get; set; }
        public bool DisableRetry { get; set; }
        public int StreamFragmentSize { get; set; } = 4 * 1024;
        public Exception Exception { get; private set; }

        public HTTPRequest Send()
        {
            HTTPUpdateDelegator.CheckInstance();
            Task.Run(Run);
            return this;
        }

        public void Dispose()
        {
            mCancel.Cancel();
        }

        private async Task Run()
        {
            CancellationToken token = mCancel.Token;
            try
            {
                // Always sends GET, ignoring methodType and isKeepAlive, unlike BestHTTP, which
                // sends the given method; this stub also never retries a failed request, so
                // DisableRetry has no effect.
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, mUri);
                using (HttpResponseMessage response = await sClient.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        Finish(new HTTPResponse(false, null, true));
                        return;
                    }
                    int length = (int)(response.Content.Headers.ContentLength ?? 0);
                    int fragmentSize = Math.Max(1, StreamFragmentSize);
                    List<byte[]> whole = new List<byte[]>();
                    int downloaded = 0;
                    using (Stream stream = await response.Content.ReadAsStreamAsync(token))
                    {
                        byte[] buffer = new byte[fragmentSize];
                        int filled = 0;
                        int read;
                        while ((read = await stream.ReadAsync(buffer, filled, fragmentSize - filled, token)) > 0)
                        {
                            filled += read;
                            downloaded += read;
                            int progress = downloaded;
                            Post(() => { if (OnProgress != null) OnProgress(this, progress, length); });
                            if (filled < fragmentSize) continue;
                            Emit(whole, buffer, filled);
                            buffer = new byte[fragmentSize];
                            filled = 0;
                        }
                        if (filled > 0) Emit(whole, buffer, filled);
                    }
                    Finish(new HTTPResponse(true, UseStreaming ? new List<byte[]>() : whole, true));
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                Exception = e;
                Finish(null);
            }
        }

        private void Emit(List<byte[]> whole, byte[] buffer, int count)
        {
            byte[] fragment = new byte[count];
            Array.Copy(buffer, fragment, count);
            if (!UseStreaming)
            {
                whole.Add(fragment);
                return;
            }
            HTTPResponse batch = new HTTPResponse(true, new List<byte[]> { fragment }, false);
            Post(() => mCallback(this, batch));
        }

        private void Finish(HTTPResponse response)
        {
            Post(() => { if (mCallback != null) mCallback(this, response); });
        }

        private void Post(Action action)
        {
            HTTPUpdateDelegator.Post(() => { if (!mCancel.IsCancellationRequested) action(); });
        }
    }
}
