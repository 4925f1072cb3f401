/*
 * Gives Unity code per-device settings by calling a static Android Java plugin through Unity's JNI
 * bridge: whether a specific config is in use, a server URL and a user id. Awake puts the
 * component in a static field that Instance returns. On iPhone and every other platform, each
 * getter falls through to false or an empty string.
 */
using UnityEngine;

public class DeviceSpecificConfig : MonoBehaviour {
	private static DeviceSpecificConfig _inst = null;
	public static DeviceSpecificConfig Instance {
		get {
			return _inst;
		}
	}

	private AndroidJavaObject getAndroidInstance()
	{
		// Each getter fetches the plugin's shared Java object anew; the using block disposes only
		// the class handle, not the object it returns.
		using (var pluginClass = new AndroidJavaClass("kr.co.zaldevik.tamagorpg.DeviceSpecificConfig"))
		{
			// init
			return pluginClass.CallStatic<AndroidJavaObject>("sharedInstance");
		}
	}
	
	void Awake()
	{
		// Instance stays null until this Awake runs, and a later component's Awake replaces it.
		_inst = this;
	}

	public bool getUseSpecificConfig() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
		} else if (Application.platform == RuntimePlatform.Android) {
			return getAndroidInstance().Call<bool>("getUseSpecificConfig");
		}
		return false;
	}

	public string getServerUrl() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
		}
		else if (Application.platform == RuntimePlatform.Android) {
			return getAndroidInstance().Call<string>("getServerUrl");
		}
		return string.Empty;
	}

	public string getUserId() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
		} else if (Application.platform == RuntimePlatform.Android) {
			return getAndroidInstance().Call<string>("getUserId");
		}
		return string.Empty;
	}
}
