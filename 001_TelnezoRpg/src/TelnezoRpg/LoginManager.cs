using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Clover;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
    /// <summary>
    /// Brings the player in: the patch step (the server's bundle list, merged with the one shipped
    /// in streaming assets; the files still missing are downloaded, on-demand bundles are only
    /// registered), then login through Client (register first when this
    /// device has no account yet, then log in and read the user's data), reporting to the
    /// callbacks that the scenes set.
    /// </summary>
    public class LoginManager : MonoBehaviourSingleton<LoginManager>
    {
        public enum ServerType
        {
            Local,
            QA,
            Test,
        }

        private const string PublicKeyPref = "Account.PublicKey";
        private const string PrivateKeyPref = "Account.PrivateKey";
        private const string VersionFile = "version.json";

        private static readonly HttpClient sHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        /// <summary>True once a login succeeded.</summary>
        public static bool LoginResult;

        public Action<float> SetOnPatchProgress = delegate { };
        public Action<float, float, string> SetOnDownloadProgress = delegate { };
        public Action<bool> SetOnPatchCompleted = delegate { };
        public Action<bool> SetOnLoginCompleted = delegate { };
        public Action<bool> SetOnUDWCompleted = delegate { };

        private readonly Dictionary<string, string> mCrashMeta = new Dictionary<string, string>();
        private bool mRegistered;

        public ServerType SelectedServerType { get; set; } = ServerType.Local;

        public bool IsDevServer { get { return SelectedServerType == ServerType.QA || SelectedServerType == ServerType.Test; } }

        public string Version { get { return "1.0.0"; } }
        public uint DataVersion { get; private set; }
        public string ServerVersion { get; private set; } = string.Empty;
        public string ServerBuildType { get { return SelectedServerType.ToString(); } }
        public string ServerTimeZone { get; private set; } = "UTC";

        /// <summary>The board (REST) server: the game server's address under /board.</summary>
        public string BoardServerUrl { get { return Client.ServerUrl + "board"; } }
        public string BoardServerAppName { get { return "telnezo"; } }

        /// <summary>The server's bundle list: patch/version.json at the server address.</summary>
        public string PatchListUrl { get { return Client.ServerUrl + "patch/" + VersionFile; } }

        /// <summary>Patch, then login.</summary>
        public void PatchAndLogin()
        {
            Register();
            StartCoroutine(CoPatchAndLogin());
        }

        private IEnumerator CoPatchAndLogin()
        {
            SetOnPatchProgress(0f);
            Task<string> list = sHttp.GetStringAsync(PatchListUrl);
            while (!list.IsCompleted)
            {
                yield return null;
            }
            if (list.IsFaulted || list.IsCanceled)
            {
                CloverLog.LogError("patch list: " + (list.Exception != null ? list.Exception.GetBaseException().Message : "canceled"));
                SetOnPatchCompleted(false);
                yield return StartCoroutine(CoShowRetryDialog(PatchAndLogin));
                yield break;
            }

            List<DownloadManager.FileData> remoteFiles = DownloadManager.ParseVersionData(list.Result, true);
            foreach (DownloadManager.FileData fd in remoteFiles)
            {
                // The list's urls may be relative to the list itself.
                fd.url = new Uri(new Uri(PatchListUrl), fd.url).ToString();
            }
            string localList = Path.Combine(Application.streamingAssetsPath, VersionFile);
            List<DownloadManager.FileData> localFiles = File.Exists(localList)
                ? DownloadManager.ParseVersionData(File.ReadAllText(localList), false)
                : new List<DownloadManager.FileData>();

            DownloadManager dm = DownloadManager.instance;
            dm.SetFiles(remoteFiles, localFiles);
            List<DownloadManager.FileData> needed = dm.CheckDownloadList();
            if (needed == null)
            {
                SetOnPatchCompleted(false);
                yield break;
            }

            // Bundles fetched when first used are only registered; the rest are downloaded now.
            AsyncBundleDownloadManager abdm = AsyncBundleDownloadManager.instance;
            abdm.Initialize();
            abdm.ClearFileData();
            List<DownloadManager.FileData> downloads = new List<DownloadManager.FileData>();
            foreach (DownloadManager.FileData fd in needed)
            {
                if (fd.is_assetbundle && AsyncBundleDownloadManager.IsAsyncBundle(fd.name) && !AsyncBundleDownloadManager.ExceptList.Contains(fd.name))
                {
                    abdm.AddFildDataForAsync(fd);
                }
                else
                {
                    downloads.Add(fd);
                }
            }

            WebDownloadManager wdm = WebDownloadManager.instance;
            wdm.EnqueueFileData(downloads);
            wdm.StartDownloads();
            while (!wdm.IsCompleted)
            {
                ReportDownload(downloads, false);
                yield return null;
            }
            int done = ReportDownload(downloads, true);
            if (done < downloads.Count)
            {
                SetOnPatchCompleted(false);
                yield return StartCoroutine(CoShowRetryDialog(PatchAndLogin));
                yield break;
            }

            SetOnPatchProgress(1f);
            SetOnPatchCompleted(true);
            Login();
        }

        /// <summary>Tells the callbacks how many of the files are in place; returns that count.</summary>
        private int ReportDownload(List<DownloadManager.FileData> files, bool checkMd5)
        {
            int done = 0;
            foreach (DownloadManager.FileData fd in files)
            {
                if (fd.is_assetbundle ? fd.IsCached() : File.Exists(fd.fullpath) && (!checkMd5 || fd.md5 == DownloadManager.instance.Md5Sum(fd.fullpath)))
                {
                    done++;
                }
            }
            int total = files.Count;
            SetOnDownloadProgress(done, total, string.Format("{0} ({1}/{2})", StringTable.Get("str.emb.downloading.file"), done, total));
            SetOnPatchProgress(total == 0 ? 1f : (float)done / total);
            return done;
        }

        /// <summary>Logs in with this device's account, registering one first when there is none.</summary>
        public void Login()
        {
            Register();
            Client.instance.SetAvailable(true);
            string publicKey = PlayerPrefs.GetString(PublicKeyPref, string.Empty);
            string privateKey = PlayerPrefs.GetString(PrivateKeyPref, string.Empty);
            if (string.IsNullOrEmpty(publicKey))
            {
                Client.instance.RequestUserRegister(string.Empty);
            }
            else
            {
                Client.instance.RequestUserLogin(publicKey, privateKey);
            }
        }

        public void Logout(bool goToIntro = true)
        {
            LoginResult = false;
            Client.instance.UserToken = string.Empty;
            if (goToIntro)
            {
                SceneManager.switchScene(SceneManager.SceneIntro);
            }
        }

        public void AddCrashMetaLog(string key, string value)
        {
            mCrashMeta[key] = value;
        }

        public void ClearCrashMetaLog()
        {
            mCrashMeta.Clear();
        }

        /// <summary>Waits a moment, then calls onRetry (there is no dialog to show yet).</summary>
        public IEnumerator CoShowRetryDialog(Action onRetry)
        {
            yield return new WaitForSeconds(1f);
            if (onRetry != null)
            {
                onRetry();
            }
        }

        private void Register()
        {
            if (!mRegistered)
            {
                Client.instance.RegisterPacketHandler(this);
                mRegistered = true;
            }
        }

        void OnPacketRspUserRegister(HttpResponseCode httpCode, Result resCode, RspUserRegister rsp)
        {
            if (!Check.IsRspOk(httpCode, resCode) || rsp == null)
            {
                SetOnLoginCompleted(false);
                return;
            }
            PlayerPrefs.SetString(PublicKeyPref, rsp.public_key);
            PlayerPrefs.SetString(PrivateKeyPref, rsp.private_key);
            PlayerPrefs.Save();
            Client.instance.RequestUserLogin(rsp.public_key, rsp.private_key);
        }

        void OnPacketRspUserLogin(HttpResponseCode httpCode, Result resCode, RspUserLogin rsp)
        {
            if (!Check.IsRspOk(httpCode, resCode) || rsp == null)
            {
                SetOnLoginCompleted(false);
                return;
            }
            LoginResult = true;
            SNSManager.LoggedInSNSType = rsp.platform_type;
            Client.instance.RequestUserInfoDatas();
        }

        void OnPacketRspUserInfoDatas(HttpResponseCode httpCode, Result resCode, RspUserInfoDatas rsp)
        {
            SetOnLoginCompleted(Check.IsRspOk(httpCode, resCode));
        }
    }
}
