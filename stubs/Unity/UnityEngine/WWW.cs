// Stand-in for the Unity engine (UnityEngine.WWW): a download over HttpClient, kept in the cache folder.
using System;
using System.Net;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Download download;
        AssetBundle bundle;

        WWW(Download download)
        {
            this.download = download;
        }

        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
        {
            // The crc argument is ignored in this stub. Unity compares a nonzero crc with the
            // downloaded content and gives an error when they differ.
            return new WWW(new Download(url, version));
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        public override bool keepWaiting
        {
            get { return !download.isDone; }
        }

        public bool isDone
        {
            get { return download.isDone; }
        }

        public float progress
        {
            get { return download.progress; }
        }

        public int bytesDownloaded
        {
            get { return (int)download.bytesDownloaded; }
        }

        public string error
        {
            get { return download.isDone ? download.error : null; }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && download.isDone && download.error == null)
                    bundle = new AssetBundle(download.data);
                return bundle;
            }
        }

        public void Dispose()
        {
            download.Dispose();
        }
    }
}
