/*
 * Keeps a name-keyed table of asset bundles that are fetched on demand and downloads them through
 * UnityWebRequest and Unity's bundle cache. While a download is running, it shows an overlay with
 * a progress bar and an animated label. Initialize must run first, because it creates the overlay
 * and looks up the labels and camera that later calls use. Bundles must then be registered with
 * AddFildDataForAsync before DownloadAsyncResourceBundle, IsDownloaded or GetNeedSpace can see
 * them. The InstanceOfDownload counter is shared by all running downloads, and the overlay stays
 * visible while it is one or more.
 */
using Clover;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TelnezoRpg;
using UnityEngine;
using UnityEngine.Networking;

public class AsyncBundleDownloadManager : MonoBehaviourSingleton<AsyncBundleDownloadManager>
{
	public GameObject viewObject;

	private UILabel lb_state;

	private UITexture texture_progress_bar;

	private UILabel lb_data_deco;

	private Camera cam;

	/// <summary>
	/// Substrings that IsAsyncBundle looks for in a bundle key.
	/// </summary>
	public static List<string> IncludeList = new List<string>
	{
		"monster_",
		"bossendscene_",
		"bossstartscene_",
		"clanmatchstartscene_",
		"stage"
	};

	public static List<string> ExceptList = new List<string>
	{
		"monster_shinobi",
		"monster_ramsay",
		"monster_indra",
		"monster_sherlock",
		"monster_succubus",
		"monster_sugar",
		"monster_cadetseira",
		"monster_sophia",
		"monster_chloe",
		"monster_kiss",
		"monster_caven",
		"monster_tanya",
		"monster_winky",
		"monster_fennec",
		"monster_mowgli",
		"monster_flora",
		"monster_gagole",
		"monster_mona",
		"monster_rudolph",
		"monster_meri",
		"monster_peyoti",
		"monster_hohenheim",
		"monster_magnic",
		"monster_nezz",
		"monster_miho"
	};

	private Dictionary<string, DownloadManager.FileData> mNameToFileData = new Dictionary<string, DownloadManager.FileData>();

	private int _instanceOfDonwload;

	private bool isInit;

	/// <summary>
	/// The match is case-sensitive and on substrings. "monster_x" and "stage01" both match, and a
	/// key matching several entries still returns true once.
	/// </summary>
	public static bool IsAsyncBundle(string key)
	{
		foreach (string item in AsyncBundleDownloadManager.IncludeList)
		{
			if (key.Contains(item))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts downloads that actually hit the network. DownloadAsyncResourceBundle raises it before
	/// the request and lowers it after the retry loop ends.
	/// </summary>
	public int InstanceOfDownload
	{
		get
		{
			return _instanceOfDonwload;
		}
		set
		{
			_instanceOfDonwload = value;
			// The deco coroutine runs on the label, which is inside viewObject. Unity stops
			// coroutines when their object is deactivated, so it is started again each time the
			// count reaches one or more.
			if (_instanceOfDonwload >= 1)
			{
				viewObject.gameObject.SetActive(true);
				lb_data_deco.StartCoroutine(UpdateDeco());
			}
			else if (_instanceOfDonwload <= 0)
			{
				viewObject.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Adds the sizes of registered bundles whose exact url and version are not in the cache. In
	/// the default unchecked context, a total above uint.MaxValue wraps around.
	/// </summary>
	public uint GetNeedSpace()
	{
		uint num = 0u;
		foreach (KeyValuePair<string, DownloadManager.FileData> item in mNameToFileData)
		{
			bool flag = !Caching.IsVersionCached(item.Value.url, item.Value.version);
			if (flag)
			{
				num += item.Value.size;
			}
		}
		return num;
	}

	/// <summary>
	/// Adds one dot every 0.2 seconds and resets to the bare text once cnt passes three. The first
	/// cycle shows one to four dots; later cycles show one to three, because cnt restarts at 1.
	/// </summary>
	private IEnumerator UpdateDeco()
	{
		string text = "Data Download";
		lb_data_deco.text = text;
		int cnt = 0;
		while (true)
		{
			lb_data_deco.text += ".";
			if (cnt > 3)
			{
				cnt = 0;
				lb_data_deco.text = text;
			}
			cnt++;
			yield return new WaitForSeconds(0.2f);
		}
	}

	/// <summary>
	/// Dictionary.Add throws on a name that is already present, so re-registering needs
	/// ClearFileData first.
	/// </summary>
	public void AddFildDataForAsync(DownloadManager.FileData fd)
	{
		mNameToFileData.Add(fd.name, fd);
	}

	/// <summary>
	/// Runs its body only once. A second call neither reloads the prefab nor clears the table.
	/// </summary>
	public void Initialize()
	{
		if (!isInit)
		{
			isInit = true;
			mNameToFileData.Clear();
			GameObject original = Resources.Load("AsyncDownloader") as GameObject;
			viewObject = UnityEngine.Object.Instantiate(original, base.transform);
			UnityEngine.Object.DontDestroyOnLoad(viewObject);
			viewObject.gameObject.SetActive(false);
			cam = viewObject.GetComponentInChildren<Camera>(true);
			lb_state = viewObject.transform.FindChildGameObject("LbState").GetComponent<UILabel>();
			texture_progress_bar = viewObject.transform.FindChildGameObject("ProgressBar").GetComponent<UITexture>();
			lb_data_deco = viewObject.transform.FindChildGameObject("lb_data_download").GetComponent<UILabel>();
		}
	}

	public bool ContainsKey(string name)
	{
		return mNameToFileData.ContainsKey(name);
	}

	/// <summary>
	/// Coroutine that loads one registered bundle and passes it to callback. A name that was never
	/// registered throws KeyNotFoundException at the lookup.
	/// </summary>
	public IEnumerator DownloadAsyncResourceBundle<T>(string name, Action<T> callback) where T : class
	{
		DownloadManager.FileData fd = mNameToFileData[name];
		string url = fd.url;
		// Local bundles load from fullpath, but the cache checks below still use fd.url with the
		// version.
		if (!fd.is_remote)
		{
			url = fd.fullpath;
			CloverLog.Log("####> GetAssetBundle Localfile." + url);
		}
		while (!Caching.ready)
		{
			yield return null;
		}
		// Only uncached bundles count as downloads. Cached ones are marked as used, which
		// refreshes their cache entry.
		bool useDownloadInstance = !Caching.IsVersionCached(fd.url, fd.version);
		if (useDownloadInstance)
		{
			CloverLog.Log("Add to download queue : {0}[v{1}]({2})", fd.name, fd.version, fd.url);
		}
		else
		{
			Caching.MarkAsUsed(fd.url, fd.version);
		}
		Cache defCache = Caching.defaultCache;
		if (useDownloadInstance)
		{
			InstanceOfDownload++;
		}
		lb_state.text = "Downloading ...  " + name;
		texture_progress_bar.fillAmount = 0f;
		bool retry = false;
		do
		{
			// The version and crc let UnityWebRequest serve the bundle from the cache or store it
			// there after the download.
			using (UnityWebRequest webRequest = UnityWebRequestAssetBundle.GetAssetBundle(url, (uint)fd.version, fd.crc))
			{
				webRequest.SendWebRequest();
				while (!webRequest.isDone)
				{
					yield return null;
					// Progress 0.5 shows "50%" and a bar 165 pixels wide out of 330.
					lb_state.text = (int)(webRequest.downloadProgress * 100f) + "%";
					texture_progress_bar.SetDimensions((int)(webRequest.downloadProgress * 330f), texture_progress_bar.height);
				}
				if (!string.IsNullOrEmpty(webRequest.error))
				{
					Debug.LogError(webRequest.error);
					// The overlay camera is turned off while the retry dialog is up and turned
					// back on after the player chooses retry. The exit choice quits the
					// application.
					cam.enabled = false;
					DlgErrorBox dlg = DlgErrorBox.Create(StringTable.Get("ustr.emb.err.network.error.retry"), string.Empty, StringTable.Get("ustr.emb.retry"), StringTable.Get("str.emb.btn.exit"), DlgMessageBox.MsgBoxType.YesNo);
					bool waiting = true;
					dlg.GetDialogRoot().GetComponent<UIPanel>().depth = DepthManager.NetworkErrorDepth;
					dlg.SetOnDialogMsg = delegate(string dlgMsg)
					{
						if (DlgMessageBox.IsPositiveMsg(dlgMsg))
						{
							waiting = false;
						}
						else
						{
							Application.Quit();
						}
					};
					while (waiting)
					{
						yield return null;
					}
					retry = true;
					cam.enabled = true;
					yield return null;
					// In a do-while, continue jumps to the while (retry) test. retry is true here,
					// so a fresh request is made.
					continue;
				}
				yield return null;
				retry = false;
				// A null bundle is reported to the web log, and the callback is still invoked,
				// receiving null.
				AssetBundle ab = DownloadHandlerAssetBundle.GetContent(webRequest);
				if (ab == null)
				{
					CloverLog.LogError("Something Wrong assetbundle downloaded but null");
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					dictionary.Add("downloaded but null name : ", fd.name);
					dictionary.Add("version : ", fd.version);
					dictionary.Add("url : ", fd.url);
					dictionary.Add("crc : ", fd.crc);
					WebLog.Log("exceptions", dictionary, false);
					yield return null;
				}
				// "as T" gives null when T is not a type the AssetBundle converts to.
				callback(ab as T);
			}
		}
		while (retry);
		// Balances the increment made before the loop, hiding the overlay when no other download
		// is running.
		if (useDownloadInstance)
		{
			InstanceOfDownload--;
		}
	}

	/// <summary>
	/// Resolves the user's monster to its root monster, builds "monster_" plus the lowercased base
	/// resource name, and checks that bundle. Any exception along the chain yields false.
	/// </summary>
	public bool IsCached(EncProto<MsgUserMonster> encProtoUmon)
	{
		try
		{
			EncProto<MsgMonster> encMonster = GameDataManager.instance.GetEncMonster(encProtoUmon.ProtoObject.monster_uid);
			EncProto<MsgMonster> encMonster2 = GameDataManager.instance.GetEncMonster(encMonster.ProtoObject.root_monster_uid);
			string text = encMonster2.ProtoObject.base_resource_name.ToLower();
			return IsDownloaded("monster_" + text);
		}
		catch (Exception)
		{
			return false;
		}
	}

	public bool IsDownloaded(string monster_bundle_name)
	{
		DownloadManager.FileData value = null;
		mNameToFileData.TryGetValue(monster_bundle_name, out value);
		// Names that were never registered count as present, so only registered bundles can be
		// reported as missing.
		if (value == null)
		{
			return true;
		}
		return Caching.IsVersionCached(value.url, value.version);
	}

	public void ClearFileData()
	{
		mNameToFileData.Clear();
	}
}
