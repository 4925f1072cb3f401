// Stand-in for the Unity engine (UnityEngine.Networking.UnityWebRequest): a download over HttpClient.
using System;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        readonly string url;
        readonly int version;
        internal Download download;

        internal UnityWebRequest(string url, int version)
        {
            this.url = url;
            this.version = version;
        }

        public AsyncOperation SendWebRequest()
        {
            // Sending twice reuses the same download here, whereas Unity throws
            // InvalidOperationException.
            if (download == null)
                download = new Download(url, version);
            Download d = download;
            return new AsyncOperation { poll = () => d.isDone, pollProgress = () => d.progress };
        }

        public bool isDone
        {
            get { return download != null && download.isDone; }
        }

        public float downloadProgress
        {
            get { return download == null ? 0f : download.progress; }
        }

        public string error
        {
            get { return isDone ? download.error : null; }
        }

        public void Dispose()
        {
            if (download != null)
                download.Dispose();
        }
    }
}
