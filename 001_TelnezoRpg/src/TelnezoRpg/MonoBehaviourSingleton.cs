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
                    MonoBehaviourSingleton<T> made = sInstance as MonoBehaviourSingleton<T>;
                    if (made != null)
                    {
                        made.Init();
                    }
                }
                return sInstance;
            }
        }

        /// <summary>Called once, when the instance is made.</summary>
        public virtual void Init()
        {
        }

        /// <summary>True while the single instance exists (it is not made by asking).</summary>
        public static bool IsValid()
        {
            return sInstance != null;
        }
    }
}
