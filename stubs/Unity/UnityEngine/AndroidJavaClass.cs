// Stand-in for the Unity engine (UnityEngine.AndroidJavaClass): there is no Java here; calls answer the default value.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return default(T);
        }
    }
}
