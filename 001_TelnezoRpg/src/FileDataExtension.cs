/*
 * Checks Unity's download cache for a file's url and version.
 */
using static Clover.DownloadManager;
using UnityEngine;

public static class FileDataExtension
{
    public static bool IsCached(this FileData fileData) => Caching.IsVersionCached(fileData.url, fileData.version);
}
