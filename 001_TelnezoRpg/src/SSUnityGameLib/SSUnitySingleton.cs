using UnityEngine;

namespace SSUnityGameLib
{
	/// <summary>
	/// The one component of type T, made on first use on an object of its own that survives scene changes.
	/// </summary>
	public class SSUnitySingleton<T> where T : MonoBehaviour
	{
		private static T sInstance;

		public static T Instance
		{
			get
			{
				if (sInstance == null)
				{
					GameObject go = new GameObject(typeof(T).Name);
					Object.DontDestroyOnLoad(go);
					sInstance = go.AddComponent<T>();
				}
				return sInstance;
			}
		}
	}
}
