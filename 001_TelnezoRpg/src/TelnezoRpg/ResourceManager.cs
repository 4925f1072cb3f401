using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace TelnezoRpg
{
    /// <summary>
    /// Loads the game's assets and scenes. Assets come through the engine's Resources.Load and are
    /// kept in a cache until UnloadCache; asset bundles are only marked as loaded, since the
    /// assets are all in Resources.
    /// </summary>
    public class ResourceManager : MonoBehaviourSingleton<ResourceManager>
    {
        private readonly Dictionary<string, UnityEngine.Object> mCache = new Dictionary<string, UnityEngine.Object>();
        private readonly HashSet<string> mBundles = new HashSet<string>();
        private readonly HashSet<string> mBundlesLoading = new HashSet<string>();

        /// <summary>The asset at path (of the type, when given); bundleName is not needed here.</summary>
        public UnityEngine.Object Load(string path, Type type = null, string bundleName = null)
        {
            string key = CacheKey(path, type);
            UnityEngine.Object asset;
            if (!mCache.TryGetValue(key, out asset) || asset == null)
            {
                asset = type == null ? Resources.Load(path) : Resources.Load(path, type);
                if (asset == null)
                {
                    CloverLog.LogError("no asset at " + path);
                    return null;
                }
                mCache[key] = asset;
            }
            return asset;
        }

        /// <summary>Loads the asset, then hands it to the callback.</summary>
        public IEnumerator LoadAsync(string path, Type type, Action<UnityEngine.Object> callback, string bundleName = null)
        {
            UnityEngine.Object asset = Load(path, type, bundleName);
            yield return null;
            if (callback != null)
            {
                callback(asset);
            }
        }

        public bool IsAssetCached(string path, Type type)
        {
            return mCache.ContainsKey(CacheKey(path, type));
        }

        /// <summary>The atlas of the prefab at path, e.g. "UIAtlas/_common".</summary>
        public UIAtlas LoadUIAtlas(string path)
        {
            GameObject go = Load(path, typeof(GameObject)) as GameObject;
            if (go == null)
            {
                return null;
            }
            UIAtlas atlas = go.GetComponent<UIAtlas>();
            if (atlas == null)
            {
                atlas = go.AddComponent<UIAtlas>();
            }
            return atlas;
        }

        public IEnumerator LoadAssetBundleAsync(string bundleName, bool keep = false)
        {
            mBundlesLoading.Add(bundleName);
            yield return null;
            mBundlesLoading.Remove(bundleName);
            mBundles.Add(bundleName);
        }

        public bool IsAssetBundleLoaded(string bundleName)
        {
            return mBundles.Contains(bundleName);
        }

        /// <summary>Forgets the cached assets when clearCache is set.</summary>
        public IEnumerator UnloadCache(bool clearCache)
        {
            if (clearCache)
            {
                mCache.Clear();
            }
            yield return null;
        }

        public void LoadLevel(string sceneName)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
        }

        public IEnumerator LoadLevelAsyncCo(string sceneName)
        {
            yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public IEnumerator LoadLevelAdditiveAsyncCo(string sceneName)
        {
            yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
        }

        public void ShowSpandTime(TimeSpan span)
        {
            CloverLog.Log("scene switch took {0:0.000} s", span.TotalSeconds);
        }

        /// <summary>The percentage of the asked asset bundles that are loaded (100 with none asked).</summary>
        public float GetPreloadingProgress()
        {
            int asked = mBundles.Count + mBundlesLoading.Count;
            return asked == 0 ? 100f : 100f * mBundles.Count / asked;
        }

        /// <summary>No asset bundle is still loading.</summary>
        public bool GetIsPreloadingCompleted()
        {
            return mBundlesLoading.Count == 0;
        }

        private static string CacheKey(string path, Type type)
        {
            return type == null ? path : path + "|" + type.Name;
        }
    }
}
