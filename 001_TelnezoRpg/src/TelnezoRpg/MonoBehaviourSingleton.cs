using UnityEngine;

namespace TelnezoRpg
{
    /// <summary>
    /// One live component of type T: the first access makes a kept object carrying it.
    /// </summary>
    public class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T sInstance;

        public static T instance
        {
            get
            {
                if (sInstance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    sInstance = go.AddComponent<T>();
                }
                return sInstance;
            }
        }

        /// <summary>True while the single instance exists (it is not made by asking).</summary>
        public static bool IsValid()
        {
            return sInstance != null;
        }
    }
}
