// Stand-in for the Unity engine (UnityEngine.Caching): downloaded bundles kept as files in PlayerData/Cache,
// one file per address and version.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Caching
    {
        static string Folder
        {
            get { return PlayerData.Folder("Cache"); }
        }

        internal static string FileFor(string url, int version)
        {
            byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(url));
            return Path.Combine(Folder, Convert.ToHexString(hash).ToLowerInvariant() + "_" + version);
        }

        public static bool ready
        {
            get { return true; }
        }

        public static bool enabled
        {
            get { return true; }
        }

        /// <summary>
        /// This stub only stores the value and nothing reads it, so downloads are cached as
        /// received; Unity uses it to choose whether cached bundles are kept compressed.
        /// </summary>
        public static bool compressionEnabled { get; set; }

        public static long maximumAvailableDiskSpace { get; set; } = 4L * 1024 * 1024 * 1024;

        public static long spaceOccupied
        {
            get
            {
                long sum = 0;
                foreach (string f in Directory.GetFiles(Folder))
                    sum += new FileInfo(f).Length;
                return sum;
            }
        }

        public static long spaceFree
        {
            get { return Math.Max(0L, maximumAvailableDiskSpace - spaceOccupied); }
        }

        public static Cache defaultCache
        {
            get { return new Cache(); }
        }

        public static bool IsVersionCached(string url, int version)
        {
            return File.Exists(FileFor(url, version));
        }

        public static bool MarkAsUsed(string url, int version)
        {
            string file = FileFor(url, version);
            if (!File.Exists(file))
                return false;
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow);
            return true;
        }
    }
}
