using UnityEngine;

namespace SSUnityGameLib
{
	/// <summary>The game's values kept on the device between sessions, by key (over PlayerPrefs).</summary>
	public class SSUnityGameProperty
	{
		private static SSUnityGameProperty sInstance;

		public static SSUnityGameProperty Instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new SSUnityGameProperty();
				}
				return sInstance;
			}
		}

		public string GetString(string key, string defaultValue)
		{
			return PlayerPrefs.GetString(key, defaultValue);
		}

		public void SetString(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
			PlayerPrefs.Save();
		}

		/// <summary>Keeps the value; with save false it is written to the device later.</summary>
		public void SetString(string key, string value, bool save)
		{
			PlayerPrefs.SetString(key, value);
			if (save)
			{
				PlayerPrefs.Save();
			}
		}
	}
}
