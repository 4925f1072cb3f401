// Stand-in for the BestHTTP plug-in: the hidden object that hands the requests' callbacks to the main thread, in a frame of the engine loop.
using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace BestHTTP
{
    internal class HTTPUpdateDelegator : MonoBehaviour
    {
        private static HTTPUpdateDelegator sInstance;
        private static readonly ConcurrentQueue<Action> sQueue = new ConcurrentQueue<Action>();

        // Called on the main thread before a request starts.
        internal static void CheckInstance()
        {
            if (sInstance != null) return;
            GameObject go = new GameObject("~HTTPUpdateDelegator");
            UnityEngine.Object.DontDestroyOnLoad(go);
            sInstance = go.AddComponent<HTTPUpdateDelegator>();
        }

        internal static void Post(Action action)
        {
            sQueue.Enqueue(action);
        }

        private void Update()
        {
            Action action;
            while (sQueue.TryDequeue(out action)) action();
        }
    }
}
