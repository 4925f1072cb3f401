// Stand-in only: an HTTP download over HttpClient (or a local file read) for WWW and UnityWebRequest, kept in the
// cache folder when a version is given (PlayerData/Cache).
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal sealed class Download : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        readonly string cacheFile;
        long received;
        long total = -1;
        volatile bool finished;

        internal Download(string url, int version)
        {
            cacheFile = version < 0 ? null : Caching.FileFor(url, version);
            if (cacheFile != null && File.Exists(cacheFile))
            {
                data = File.ReadAllBytes(cacheFile);
                received = data.Length;
                finished = true;
                return;
            }
            Task.Run(() => Run(url));
        }

        internal byte[] data { get; private set; }

        internal string error { get; private set; }

        internal bool isDone
        {
            get { return finished; }
        }

        internal long bytesDownloaded
        {
            get { return Interlocked.Read(ref received); }
        }

        internal float progress
        {
            get
            {
                if (finished)
                    return 1f;
                long t = Interlocked.Read(ref total);
                return t > 0 ? Math.Min(0.99f, (float)bytesDownloaded / t) : 0f;
            }
        }

        async Task Run(string url)
        {
            try
            {
                byte[] bytes;
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || Path.IsPathRooted(url))
                {
                    bytes = File.ReadAllBytes(url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url);
                }
                else
                {
                    using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                    {
                        if (!response.IsSuccessStatusCode)
                            throw new HttpRequestException("HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase);
                        Interlocked.Exchange(ref total, response.Content.Headers.ContentLength ?? -1);
                        using (Stream body = await response.Content.ReadAsStreamAsync(cancel.Token))
                        using (MemoryStream memory = new MemoryStream())
                        {
                            byte[] buffer = new byte[65536];
                            int n;
                            while ((n = await body.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
                            {
                                memory.Write(buffer, 0, n);
                                Interlocked.Add(ref received, n);
                            }
                            bytes = memory.ToArray();
                        }
                    }
                }
                if (cacheFile != null)
                    File.WriteAllBytes(cacheFile, bytes);
                data = bytes;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            finished = true;
        }

        public void Dispose()
        {
            cancel.Cancel();
        }
    }
}
