using System;
using System.Collections;
using System.Collections.Generic;
using Clover;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
    /// <summary>
    /// Brings the player in: the patch step, then login through Client (register first when this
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

        public bool IsDevServer { get { return true; } }

        public string Version { get { return "1.0.0"; } }
        public uint DataVersion { get; private set; }
        public string ServerVersion { get; private set; } = string.Empty;
        public string ServerBuildType { get { return SelectedServerType.ToString(); } }
        public string ServerTimeZone { get; private set; } = "UTC";

        /// <summary>The board (REST) server: the game server's address under /board.</summary>
        public string BoardServerUrl { get { return Client.ServerUrl + "board"; } }
        public string BoardServerAppName { get { return "telnezo"; } }

        /// <summary>Patch, then login.</summary>
        public void PatchAndLogin()
        {
            Register();
            // PATCH: the patch (asset download) step comes later; for now it reports done and
            // passes straight on to login.
            SetOnPatchProgress(1f);
            SetOnPatchCompleted(true);
            Login();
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
            Client.instance.RequestUserInfoDatas();
        }

        void OnPacketRspUserInfoDatas(HttpResponseCode httpCode, Result resCode, RspUserInfoDatas rsp)
        {
            SetOnLoginCompleted(Check.IsRspOk(httpCode, resCode));
        }
    }
}
