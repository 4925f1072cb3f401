/*
 * Opens a web view on Android through a Java proxy's shared instance, passing a string list of
 * view type, URL and an empty entry; on other platforms it does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TelnezoRpg
{
	public class TelnezoWebView
	{
		private static TelnezoWebView mInstance = null;
		public static TelnezoWebView instance
		{
			get
			{
				if (mInstance == null)
				{
					mInstance = new TelnezoWebView();
				}
				return mInstance;
			}
		}

		private AndroidJavaObject getAndroidInstance()
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("kr.co.zaldevik.tamagorpg.webview.TelnezoWebViewProxy"))
			{
				return jc.CallStatic<AndroidJavaObject>("sharedInstance");
			}
		}

		public void ShowWebView(GameObject go, UDWManager.WebViewType type, string url)
		{
			// Entry order is type number, trimmed URL, then an empty string, so a type with value
			// 2 and URL " a " gives ["2","a",""].
			List<string> types = new List<string>();
			types.Add(((int)type).ToString());
			types.Add(url.Trim());
			types.Add(string.Empty);
			ShowWebView(go ,types);
		}

		public void ShowWebView(GameObject go, List<string> param = null)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (go != null)
				{
					// The GameObject's name is registered before the view opens; this step is
					// skipped when go is null.
					getAndroidInstance().Call("setUnityListener", go.name);
				}
				getAndroidInstance().Call("showWebView", new object[]{0, param.ToArray()});
			}
		}
	}
}
