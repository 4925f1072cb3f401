// Stand-in only: the folder `PlayerData/` of the working directory that holds what the engine keeps on the device
// (PlayerPrefs, persistent data, cache).
using System.IO;

namespace UnityEngine
{
    internal static class PlayerData
    {
        internal static string Folder(string sub)
        {
            string path = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", sub);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
