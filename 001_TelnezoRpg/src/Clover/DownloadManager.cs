/*
 * Keeps the game's table of downloadable files and fetches, checks and loads them.
 * ParseVersionData turns a version JSON into FileData entries, once for the remote list and once
 * for the local list. SetFiles merges the two into mFiles and mNameToFileData, and
 * CheckDownloadList compares that table with Unity's bundle cache and the download folder to build
 * a queue. StartDownload works through the queue one file at a time in a coroutine, exposing
 * state, progress and message for a UI to poll, and then calls OnFinished. Bundles are later
 * loaded by name from the same table and kept in mNameToAssetBundle until unloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using BestHTTP;
using Newtonsoft.Json.Linq;
using TelnezoRpg;
using UnityEngine;

namespace Clover
{
    public class DownloadManager : MonoBehaviourSingleton<DownloadManager>
    {
        /// <summary>
        /// One entry of a version list, or a file found in the download folder. crc and version are
        /// passed to Unity's bundle cache; fullpath is a StreamingAssets path for local entries and
        /// a download-folder path for remote non-bundle files once CheckDownloadList has run.
        /// </summary>
        public class FileData
        {
            public string name = string.Empty;
            public string md5 = string.Empty;
            public string url = string.Empty;
            public string type = string.Empty;
            public string fullpath = string.Empty;
            /// <summary>
            /// Read from the optional "IV" field; empty when the JSON entry has none.
            /// </summary>
            public string IV = string.Empty;
            
            public bool is_assetbundle;
            public bool is_remote;
            public uint crc;
            public int version;
            public uint size;
            /// <summary>
            /// Filled only for files scanned from disk, with their byte length, so it can be
            /// compared against the manifest size.
            /// </summary>
            public ulong downloadedSize;
        };
        
        /// <summary>
        /// Describes one language-specific file: ori_filename is the user's language variant,
        /// def_filename the English fallback, filename the base name it is renamed to, and fd the
        /// entry picked so far.
        /// </summary>
        public class LangFileData
        {
            public string ori_filename = string.Empty;
            public string def_filename = string.Empty;
            public string filename = string.Empty;
            public string ext = string.Empty;
            public FileData fd; 		
            public LangFileData(string _a, string _b, string _c, string _d) {
                ori_filename = _a;
                def_filename = _b;
                filename = _c;
                ext = _d;
                fd = null;
            }
        };
     

        public delegate void deleOnAssetBundleLoaded(AssetBundle assetBundle);
        public delegate void deleOnFinished(bool succ);
        /// <summary>
        /// Starts as an empty lambda so _StartDownload can invoke it even when no listener has been
        /// added.
        /// </summary>
        public deleOnFinished OnFinished = (succ) => {};

        /// <summary>
        /// Set by the download coroutines and read through downloadState; WaitToRetry covers the
        /// 3-second pause between attempts, and RetryDownloading marks the attempts after the
        /// first.
        /// </summary>
        public enum DownloadState
        {
            Ready,
            Downloading,
            WaitToRetry,
            RetryDownloading,
            Failed,
            Succeeded
        }

        /// <summary>
        /// Filled only by LoadDependencies; GetDependList needs that call first.
        /// </summary>
        private AssetBundleManifest			mAssetBundleManifest;
        /// <summary>
        /// Acts as a lock so only one LoadAssetBundleAsync does its work at a time; any code that
        /// stops coroutines has to clear it.
        /// </summary>
        private bool mLoading;
        /// <summary>
        /// Merged file list built by SetFiles, sorted by name; CheckDownloadList walks it in that
        /// order.
        /// </summary>
        private List<FileData> mFiles = new List<FileData>();
        private Dictionary<string, FileData> mNameToFileData = new Dictionary<string, FileData>();
        private Dictionary<string, AssetBundle> mNameToAssetBundle = new Dictionary<string, AssetBundle>();

        private DownloadState mDownloadState;
        private float mWaitTimeToRetry;
        private string mDownloadMessage = string.Empty;

        /// <summary>
        /// The WWW currently downloading a bundle, held so UnloadAssetBundles and StopAll can
        /// dispose it when they stop the coroutine.
        /// </summary>
        private WWW mCurrWWWFile;
        /// <summary>
        /// Count of files finished in the current run; it also supplies the "n" in the "(n/total)"
        /// message, as mDownloadedCount + 1.
        /// </summary>
        private uint mDownloadedCount;
        private uint mDownloadingCount;
        private float mCurrentDownloadingProgress;
        
        public static string persistentDataPath
        {
            get { return Application.persistentDataPath; }
        }

        /// <summary>
        /// Expects JSON shaped as {"data":{"file":[...]}} with one object per file. Local entries
        /// get a full path in StreamingAssets; remote entries keep their url. Language files are
        /// handled apart, so that only one variant of each ends up in the result, under the base
        /// name.
        /// </summary>
        public static List<FileData> ParseVersionData(string jsonData, bool is_remote)
        {
            List<FileData> resultList = new List<FileData>();

            JObject json = JObject.Parse(jsonData);
            JObject data = json["data"].Value<JObject>();
            JArray files = (JArray)data["file"];
			
            // The order matters: "string_forbidden" comes before "string", because a name such as
            // "string_forbidden.en" also starts with "string" and the loop takes the first match.
            List<LangFileData> list_langdata = new List<LangFileData>();
            list_langdata.Add(new LangFileData(
                string.Format("intro.{0}", SettingDataManager.instance.UserLanuage),
                "intro.en",
                "intro",
                ".mp4"
            ));
			
            list_langdata.Add(new LangFileData(
                string.Format("gachashop_banner.{0}", SettingDataManager.instance.UserLanuage),
                "gachashop_banner.en",
                "gachashop_banner",
                ".png"
            ));
			
            list_langdata.Add(new LangFileData(
                string.Format("string_forbidden.{0}", SettingDataManager.instance.UserLanuage),
                "string_forbidden.en",
                "string_forbidden",
                ".pb"
            ));
			
            list_langdata.Add(new LangFileData(
                string.Format("string.{0}", SettingDataManager.instance.UserLanuage),
                "string.en",
                "string",
                ".pb"
            ));			

            foreach (JObject file in files)
            {
                FileData fd = new FileData();
                fd.is_remote = is_remote;
                fd.is_assetbundle = file["is_assetbundle"].Value<bool>();
                fd.name = file["name"].Value<string>();
                fd.crc = file["crc"].Value<uint>();
                fd.md5 = file["md5"].Value<string>();
                fd.url = file["url"].Value<string>();
                fd.version = file["version"].Value<int>();
                fd.size = file["size"].Value<uint>();
                fd.type = file["type"].Value<string>();
                // Only local entries get a path here; remote non-bundle entries get their
                // download-folder path in CheckDownloadList.
                if (!is_remote)
                {
                    fd.fullpath = Path.Combine(Application.streamingAssetsPath, fd.name + fd.type);
                }
                JToken ivToken = file["IV"];
                if (ivToken != null)
                {
                    fd.IV = file["IV"].Value<string>();      
                }

                // Any entry whose name starts with a base name and whose type matches is kept out
                // of the main list. It is used only if it is the user's language, or the English
                // fallback while nothing has been picked yet.
                bool isIgnore = false;
                for (int i = 0; i < list_langdata.Count; ++i)
                {
                    LangFileData langdata = list_langdata[i];
                    if (!fd.name.StartsWith(langdata.filename) || !fd.type.Equals(langdata.ext)) continue;
                    // For example, with language "ko" and the entries "string.en" then
                    // "string.ko": "string.en" is picked first because fd is null, then
                    // "string.ko" replaces it. In the reverse order "string.en" is skipped. Other
                    // languages are dropped.
                    if ((langdata.fd == null && fd.name.Equals(langdata.def_filename)) || fd.name.Equals(langdata.ori_filename))
                    {
                        fd.name = langdata.filename;
                        langdata.fd = fd;
                    }
                    isIgnore = true;
                    break;
                }
				
                if (isIgnore)
                    continue;

                resultList.Add(fd);
            }
			
            // Chosen language files are appended after all other entries, each renamed to its base
            // name, such as "string".
            for (int i = 0; i < list_langdata.Count; ++i)
            {
                LangFileData langdata = list_langdata[i];
				
                if (langdata.fd != null) {
                    resultList.Add(langdata.fd);
                }
            }
			
            return resultList;
        }

        /// <summary>
        /// Hashes the file in 4096-byte blocks and builds lowercase hex, two digits per byte. It
        /// returns an empty string for a null, empty or missing path, so a manifest MD5 comparison
        /// against it fails in that case.
        /// </summary>
        public string Md5Sum(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return string.Empty;
            string result = string.Empty;
            using (BinaryReader br = new BinaryReader(File.Open(path, FileMode.Open)))
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] buffer = new byte[4096];
                    int size = 0;
                    while ((size = br.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        md5.TransformBlock(buffer, 0, size, null, 0);
                    }
                    // Closes the hash with zero extra bytes; md5.Hash is only available after this
                    // call.
                    md5.TransformFinalBlock(buffer, 0, 0);

                    byte[] buff = md5.Hash;
                    for (int i = 0; i < buff.Length; i++)
                        result += Convert.ToString(buff[i], 16).PadLeft(2, '0');
                }
            }
            return result.PadLeft(32, '0');
        }

        public FileData GetFileData(string name)
        {
            if (mNameToFileData.ContainsKey(name))                           
                return mNameToFileData[name];	
            return null;
        }

        /// <summary>
        /// Only checks whether the name is in the file table, not whether the bundle has been
        /// loaded.
        /// </summary>
        public bool  IsAssetbundleExists(string name)
        {
            if (mNameToFileData.ContainsKey (name))
                return (true);		
            return (false);			
        }

        /// <summary>
        /// Coroutine that loads a bundle into mNameToAssetBundle. It waits frame by frame while
        /// another call holds mLoading, then takes it. mLoading is released on every exit path,
        /// including when the bundle is already loaded.
        /// </summary>
        public IEnumerator  LoadAssetBundleAsync (string name)
        {	
            while (mLoading)
            {
                yield return new WaitForEndOfFrame ();
            }

            mLoading = true;

            if (mNameToAssetBundle.ContainsKey (name))
            {
                mLoading = false;
                yield break;
            }

            if (mNameToFileData.ContainsKey (name)) {			
                FileData fd = mNameToFileData[name];
                string url = fd.url;						
                if (!fd.is_remote) url = string.Format ("file://{0}", fd.fullpath);

                WWW wwwFile = WWW.LoadFromCacheOrDownload (url, fd.version, fd.crc);				
                yield return wwwFile;
				// A failed load leaves nothing in the map, and this coroutine does not report the
				// failure; IsLoadedAssetBundle stays false.
				if (string.IsNullOrEmpty(wwwFile.error) && wwwFile.assetBundle != null)
					mNameToAssetBundle[fd.name] = wwwFile.assetBundle;
				wwwFile.Dispose ();
            } else {
                CloverLog.Log (name + " is not exists.");
            }
            
            mLoading = false;
        }

        public bool	 IsLoadedAssetBundle(string name)
        {
            return mNameToAssetBundle.ContainsKey (name);
        }

        public AssetBundle GetAssetBundle(string name)
        {
            if (mNameToAssetBundle.ContainsKey (name))
                return mNameToAssetBundle [name];

            if (mNameToFileData.ContainsKey (name)) {			
                FileData fd = mNameToFileData[name];
                string url = fd.url;						
                if (!fd.is_remote) url = string.Format ("file://{0}", fd.fullpath);
					 				
				WWW  www = WWW.LoadFromCacheOrDownload (url, fd.version, fd.crc);								
                if (www.assetBundle == null) {
					return null;
                }
					
                mNameToAssetBundle [fd.name] = www.assetBundle;
				
				www.Dispose ();
                return mNameToAssetBundle [name];

            } else {
                CloverLog.Log (name + " is not exists.");
                return null;
            }
        }			

        public string[] GetDependList(string name)
        {
            return mAssetBundleManifest.GetAllDependencies(name);
        }

        /// <summary>
        /// Sorts both lists in place, which changes the caller's lists, then merges them by name
        /// like a sorted-merge. A name in only one list is taken as is; a name in both takes the
        /// remote entry only when its version is strictly higher, so ties keep the local copy.
        /// Example: remote "a" v3 and local "a" v3 gives local; remote "b" v5 and local "b" v4
        /// gives remote.
        /// </summary>
        public void SetFiles(List<FileData> remoteFiles, List<FileData> localFiles)
        {
            remoteFiles.Sort((x, y) => string.Compare(x.name, y.name));
            localFiles.Sort((x, y) => string.Compare(x.name, y.name));

            int i = 0, j = 0;

            mFiles.Clear();
            mNameToFileData.Clear();

            while (i < remoteFiles.Count || j < localFiles.Count)
            {
                CloverLog.Log(string.Format("{0} - {1}", i, j));
                // Takes every remote name that sorts before the current local one, or all
                // remaining remote names once the local list is used up.
                while (i < remoteFiles.Count && (j >= localFiles.Count || string.Compare(remoteFiles[i].name, localFiles[j].name) < 0))
                {
                    CloverLog.Log(remoteFiles[i].name);
                    mFiles.Add(remoteFiles[i++]);
                }

                if (i < remoteFiles.Count && j < localFiles.Count && string.Compare(remoteFiles[i].name, localFiles[j].name) == 0)
                {
                    if (remoteFiles[i].version > localFiles[j].version)
                    {
                        CloverLog.Log(remoteFiles[i].name);
                        mFiles.Add(remoteFiles[i]);
                    }
                    else
                    {
                        CloverLog.Log(localFiles[j].name);
                        mFiles.Add(localFiles[j]);
                    }

                    ++i;
                    ++j;
                }

                // Mirrors the remote loop for local names that sort before the next remote name.
                while (j < localFiles.Count && (i >= remoteFiles.Count || string.Compare(remoteFiles[i].name, localFiles[j].name) > 0))
                {
                    CloverLog.Log(localFiles[j].name);
                    mFiles.Add(localFiles[j++]);
                }
            }

            // If one list holds two entries with the same name, both stay in mFiles but the later
            // one wins in the name index.
            foreach (FileData fd in mFiles)
            {
                mNameToFileData[fd.name] = fd;
            }
        }

        /// <summary>
        /// Returns the files that still need fetching, or null if the download folder cannot be
        /// created, so callers must tell null apart from an empty list. It needs SetFiles to have
        /// run, and it must run before StartDownload, because it sets the fullpath that non-bundle
        /// downloads write to.
        /// </summary>
        public List<FileData> CheckDownloadList()
        {
            List<FileData> downloadList = new List<FileData>();

            DirectoryInfo di = null;
            try
            {
                di = Directory.CreateDirectory(persistentDataPath + "/download");
            }
            catch (Exception e)
            {
                CloverLog.Log(e.ToString());
                return null;
            }
            FileInfo[] fis = di.GetFiles();
            Dictionary<string, FileData> fileDic = new Dictionary<string, FileData>();
            
            foreach (FileInfo fi in fis)
            {
                if ((fi.Attributes & FileAttributes.Directory) == FileAttributes.Directory) continue;
                
                string name = Path.GetFileNameWithoutExtension(fi.Name);
                string ext = Path.GetExtension(fi.Name);

                // Downloaded files are named "name_version_md5.ext"; both fields are cut from the
                // right. Example: "gachashop_banner_3_ab12.png" gives md5 "ab12", version "3" and
                // name "gachashop_banner", so base names may contain underscores.
                int unserscoreIndex = name.LastIndexOf("_");
                // Files without the expected underscores, or that start with one, are skipped and
                // left on disk.
                if (unserscoreIndex <= 0) continue;
                string md5 = name.Substring(unserscoreIndex + 1);

                name = name.Substring(0, unserscoreIndex);
                unserscoreIndex = name.LastIndexOf("_");
                if (unserscoreIndex <= 0) continue;
                string version = name.Substring(unserscoreIndex + 1);

                name = name.Substring(0, unserscoreIndex);

                FileData fd = new FileData();
                fd.md5 = md5;
                // A version part that is not a number makes Convert.ToInt32 throw, and the
                // exception leaves this method.
                fd.version = Convert.ToInt32(version);
                fd.name = name;
                fd.type = ext;
                fd.url = string.Empty;
                fd.downloadedSize = (uint)fi.Length;
                fd.fullpath = persistentDataPath + "/download/" + fi.Name;
                CloverLog.Log(string.Format("File Info : {0}[v{1}]({2})", fd.name, fd.version, fd.md5));
                

                // When two files on disk share a base name, the first one seen is kept and the
                // others are deleted.
                if (!fileDic.ContainsKey(fd.name))
                {
                    fileDic.Add(fd.name, fd);
                }
                else
                {
                    File.Delete(fd.fullpath);
                }
            }

            foreach (FileData fd in mFiles)
            {
                // Local StreamingAssets entries are never queued.
                if (!fd.is_remote)
                {
                } 
                else if (fd.is_assetbundle)
                {
                    // Remote bundles depend only on Unity's cache for this url and version; cached
                    // ones are marked used instead of queued.
                    if (!Caching.IsVersionCached(fd.url, fd.version))
                    {
                        CloverLog.Log(
                            string.Format("Add to download queue : {0}[v{1}]({2})", fd.name, fd.version, fd.url));
                        downloadList.Add(fd);
                    }
                    else
                    {
                        Caching.MarkAsUsed(fd.url, fd.version);
                    }
                } else
                {
                    fd.fullpath = string.Format(
                        "{0}/download/{1}_{2}_{3}{4}", persistentDataPath, fd.name, fd.version, fd.md5, fd.type);
                    // A downloaded copy is reused only when version, MD5 and byte size all match
                    // the entry; otherwise it is deleted and the file is queued again.
                    if (fileDic.ContainsKey(fd.name))
                    {
                        FileData downloadedFD = fileDic[fd.name];
                        if (fd.version == downloadedFD.version && fd.md5.Equals(downloadedFD.md5) &&
                            fd.size == downloadedFD.downloadedSize)
                            continue;
                        else
                        {
                            CloverLog.Log(downloadedFD.fullpath);
                            File.Delete(downloadedFD.fullpath);
                        }
                    }
                    
                    downloadList.Add(fd);
                }
            }

            return downloadList;
        }

        /// <summary>
        /// Resets only the finished count; mDownloadingCount is set inside _StartDownload once the
        /// cache is ready.
        /// </summary>
        public void StartDownload(List<FileData> files)
        {
            mDownloadedCount = 0;
            StartCoroutine(_StartDownload(files));
        }

        /// <summary>
        /// Loads the bundle named "android" and reads its AssetBundleManifest, which GetDependList
        /// queries. A null from GetAssetBundle makes this line throw.
        /// </summary>
        public void LoadDependencies()
        {
            string name = "android";
            AssetBundle assetbundle = this.GetAssetBundle(name);
            mAssetBundleManifest = assetbundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
        }

        public uint downloadingCount
        {
            get { return mDownloadingCount; }
        }

        public uint downloadedCount
        {
            get { return mDownloadedCount; }
        }

        public float downloadProgress
        {
            get { return mCurrentDownloadingProgress; }
        }

        public DownloadState downloadState
        {
            get { return mDownloadState; }
        }

        public float waitTimeToRetry
        {
            get { return mWaitTimeToRetry; }
        }

        public string message
        {
            get { return mDownloadMessage; }
        }

        /// <summary>
        /// Downloads one remote bundle into Unity's cache, with up to 3 attempts. An attempt fails
        /// on a WWW error or on 10 seconds without a change in progress. Between attempts it counts
        /// down 3 seconds in mWaitTimeToRetry and the message. The state ends as Failed, or leaves
        /// the count incremented on success.
        /// </summary>
        IEnumerator _DownloadAssetBundle(FileData fd)
        {
            const uint retryCount = 3;

            mDownloadState = DownloadState.Downloading;

            mDownloadMessage = string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.file"), mDownloadedCount + 1, mDownloadingCount);
            mCurrentDownloadingProgress = 0.0f;

            for (int i = 0; i < retryCount; ++i)
            {
                if (mDownloadState == DownloadState.RetryDownloading)
                    mDownloadMessage = string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.retry"), mDownloadedCount + 1, mDownloadingCount);
                else
                    mDownloadMessage = string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.file"), mDownloadedCount + 1, mDownloadingCount);
                
                using (WWW wwwFile = WWW.LoadFromCacheOrDownload(fd.url, fd.version, fd.crc))
                {
                    mCurrWWWFile = wwwFile;
                    float timeout = 10.0f;
                    while (!wwwFile.isDone && string.IsNullOrEmpty(wwwFile.error))
                    {
                        // The stall timer runs down only while progress stays the same and is
                        // below 1; any change resets it to 10 seconds.
                        if (wwwFile.progress == mCurrentDownloadingProgress && mCurrentDownloadingProgress < 1.0f)
                        {
                            timeout -= Time.deltaTime;
                        }
                        else
                        {
                            mCurrentDownloadingProgress = wwwFile.progress;
                            timeout = 10.0f;
                        }
                        if (timeout < 0.0f)
                        {
                            mDownloadMessage = "Timeout";
                            break;
                        }
                        yield return new WaitForEndOfFrame();
                    }
                    if (!string.IsNullOrEmpty(wwwFile.error) || timeout < 0)
                    {
                        CloverLog.Log(wwwFile.error);
                        mCurrWWWFile = null;
                        if (i == retryCount - 1)
                        {
                            mDownloadState = DownloadState.Failed;
                        }
                        else
                        {
                            mDownloadState = DownloadState.WaitToRetry;
                            mWaitTimeToRetry = 3.0f;
                            while(mWaitTimeToRetry > 0.0f)
                            {
                                mDownloadMessage = string.Format ("{0} ({1}s)", StringTable.Get ("str.emb.downloading.retry.wait"), Mathf.Ceil (mWaitTimeToRetry));
                                yield return new WaitForEndOfFrame();
                                mWaitTimeToRetry -= Time.deltaTime;
                            }
                            mDownloadState = DownloadState.RetryDownloading;
                        }
                    }
                    else
                    {
                        Caching.MarkAsUsed(fd.url, fd.version);
                        // The bundle is only needed in the cache, so it is unloaded right away
                        // together with its objects.
                        wwwFile.assetBundle.Unload(true);
                        break;
                    }
                }
            }

            mCurrWWWFile = null;
            if (mDownloadState != DownloadState.Failed)
            {
                CloverLog.Log(string.Format(
                    "Caching.IsVersionCached({0},{1}) = {2}", fd.url, fd.version, Caching.IsVersionCached(fd.url, fd.version)));
                mDownloadedCount++;
            }
        }
		
		/// <summary>
		/// Streams one remote non-bundle file to fd.fullpath with BestHTTP, with the same 3-attempt
		/// and 3-second wait scheme as the bundle download. An attempt is retried on an HTTP
		/// failure or when the MD5 of the written file differs from fd.md5.
		/// </summary>
		IEnumerator _DownloadNonAssetBundle(FileData fd)
        {
			const uint retryCount = 3;
			mDownloadState = DownloadState.Downloading;
			mDownloadMessage = string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.file"), mDownloadedCount + 1, mDownloadingCount);
			mCurrentDownloadingProgress = 0.0f;
			
            for (int i = 0; i < retryCount; ++i)
            {
                if (mDownloadState == DownloadState.RetryDownloading)
                    mDownloadMessage = string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.retry"), mDownloadedCount + 1, mDownloadingCount);
                else
                    mDownloadMessage = string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.file"), mDownloadedCount + 1, mDownloadingCount);

            	bool fileExists = File.Exists(fd.fullpath);
				bool needRetry = false;
				bool downloadCompleted = false;
				mCurrentDownloadingProgress = 0.0f;
				// Fragments are appended to the file, so any earlier partial file is deleted
				// first; without that, a retry would add to old bytes and the MD5 check would
				// fail.
				if (fileExists) File.Delete(fd.fullpath);

				// With streaming on, this callback can run several times; each call appends the
				// fragments received so far. On failure it sets both flags so the wait loop below
				// ends and a retry follows.
				HTTPRequest request = new HTTPRequest (new Uri(fd.url), HTTPMethods.Get, true, true, delegate(HTTPRequest req, HTTPResponse resp)
				{
					if (resp == null  || !resp.IsSuccess) {
						if (req.Exception != null) {
							CloverLog.Log(req.Exception.ToString ());
						}
						needRetry = true;
						downloadCompleted = true;
						return;
					}


					List<byte[]> fragments = resp.GetStreamedFragments ();
					if (fragments != null) {
						using (FileStream fs = new FileStream(fd.fullpath, FileMode.Append, FileAccess.Write)) {
							foreach (byte[] fragment in fragments) {
								fs.Write (fragment, 0, fragment.Length);
							}
						}
					}

					if (resp.IsStreamingFinished) {
						CloverLog.Log("Download finished!");
						downloadCompleted = true;
					}
					
					return;
				});
				
				// Progress is a fraction of the total; for example 524288 of 2097152 bytes gives
				// 0.25.
				request.OnProgress = delegate(HTTPRequest originalRequest, int downloaded, int downloadLength) {
					mCurrentDownloadingProgress = (float)downloaded / (float)downloadLength;
				};

				request.UseStreaming = true;
				request.DisableCache = true;
				request.DisableRetry = true;
				// Fragments are handed over in 1 MiB (1048576-byte) pieces.
				request.StreamFragmentSize = 1 * 1024 * 1024;
				request.Send ();

				while(!downloadCompleted)
					yield return new WaitForEndOfFrame();
				
				if (!needRetry) {
					mDownloadMessage = StringTable.Get("str.emb.downloading.check");
					// Yields one frame so the "check" message can be shown before hashing, which
					// blocks.
					yield return new WaitForEndOfFrame();
					var md5 = Md5Sum(fd.fullpath);					
					if (!fd.md5.Equals(md5)) {
						needRetry = true;
					}
				}

				request.Dispose ();
				
				if(needRetry)
				{						
					if (i == retryCount - 1)
					{
						mDownloadState = DownloadState.Failed;
					}
					else
					{
						mDownloadState = DownloadState.WaitToRetry;
						mWaitTimeToRetry = 3.0f;
						while(mWaitTimeToRetry > 0.0f)
						{
							mDownloadMessage = string.Format ("{0} ({1}s)", StringTable.Get ("str.emb.downloading.retry.wait"), Mathf.Ceil (mWaitTimeToRetry));
							yield return new WaitForEndOfFrame();
							mWaitTimeToRetry -= Time.deltaTime;
						}
						mDownloadState = DownloadState.RetryDownloading;
					}
				}
				else
				{
					break;
				}
            }
			
            if (mDownloadState != DownloadState.Failed)
            {
                mDownloadedCount++;
            }
        }

        /// <summary>
        /// Waits for Unity's cache, then caps it at 600 MiB (629145600 bytes) with compression on.
        /// Files are downloaded strictly in order. The index moves on only after a success; after a
        /// failure the retry dialog coroutine runs and the same file starts over with fresh
        /// attempts.
        /// </summary>
        IEnumerator _StartDownload(List<FileData> files)
        {
            while (!Caching.ready)
                yield return null;

            Caching.compressionEnabled = true;
            Caching.maximumAvailableDiskSpace = 600L * 1024 * 1024;
            CloverLog.Log(string.Format(
                "Caching Info: {0}, spaceFree:{1}, spaceOccupied:{2} enabled:{3} ready:{4}", Caching.maximumAvailableDiskSpace,
                Caching.spaceFree, Caching.spaceOccupied, Caching.enabled, Caching.ready));

            mDownloadingCount = (uint)files.Count;
			
            for (int i = 0; i < files.Count; )
            {
                FileData fd = files[i];
                if (fd.is_assetbundle)
                {
                    yield return StartCoroutine(_DownloadAssetBundle(fd));
                }
				else
				{
					yield return StartCoroutine(_DownloadNonAssetBundle(fd));
				}
                
                if (mDownloadState == DownloadState.Failed)
                {
                    yield return StartCoroutine(LoginManager.instance.CoShowRetryDialog(null));
                }
                else
                {
                    ++i;
                }
            }

            CloverLog.Log(string.Format("mDownloadState:{0}", (int)mDownloadState));
            // The state left by the last download decides whether OnFinished gets false or true.
            if (mDownloadState == DownloadState.Failed)
            {
                mDownloadMessage = "Failed to download. Please Restart.";
                OnFinished(false);
            }
            else
            {
                mDownloadMessage = "Download Completed";
                OnFinished(true);
            }
			
        }

        /// <summary>
        /// Unload(false) keeps assets already loaded from the bundle alive, and only drops the
        /// bundle itself.
        /// </summary>
        public void UnloadAssetBundle(string name)
        {
            if (mNameToAssetBundle.ContainsKey(name))
            {
                AssetBundle assetBundle = mNameToAssetBundle[name];
                assetBundle.Unload(false);
                mNameToAssetBundle.Remove(name);
            }
        }

        /// <summary>
        /// Stops every coroutine on this object, including downloads and pending
        /// LoadAssetBundleAsync calls. That is why mLoading is cleared, since a stopped loader
        /// would otherwise hold it. Bundles named in excludeList are kept; all others are unloaded
        /// with Unload(false).
        /// </summary>
        public void UnloadAssetBundles(List<string> excludeList)
        {
            StopAllCoroutines();
            mLoading = false;
            if (mCurrWWWFile != null)
            {
                try
                {
                    mCurrWWWFile.Dispose();
                }
                catch
                {
                    
                }
            }
            mCurrWWWFile = null;
            // Kept bundles are collected into a new map, which then replaces the old one, because
            // the old map cannot be changed while it is being enumerated.
            Dictionary<string, AssetBundle> dicSave = new Dictionary<string, AssetBundle>();
            foreach (var assetName in mNameToAssetBundle.Keys)
            {
                if (excludeList != null && excludeList.Contains(assetName))
                {
                    dicSave.Add(assetName, mNameToAssetBundle[assetName]);
                    continue;
                }
                AssetBundle assetBundle = mNameToAssetBundle[assetName];
                assetBundle.Unload(false);
            }
            mNameToAssetBundle.Clear();
            mNameToAssetBundle = dicSave;
            
        }

        /// <summary>
        /// Stops coroutines and resets to Ready, then clears the file table and the bundle map
        /// without calling Unload on the bundles. Until SetFiles runs again, name lookups and loads
        /// find nothing.
        /// </summary>
        public void StopAll()
        {
            StopAllCoroutines();
            mLoading = false;
            mDownloadState = DownloadState.Ready;
            if (mCurrWWWFile != null)
            {
                try
                {
                    mCurrWWWFile.Dispose();
                }
                catch
                {
                    
                }
            }
            mCurrWWWFile = null;
            mNameToFileData.Clear();
            mNameToAssetBundle.Clear();
        }

        void Awake()
        {
        }
    };
}
