// Stand-in for the UniRx plug-in (UniRx.MainThreadDispatcher): the hidden object whose Update feeds Observable.EveryUpdate.
using UnityEngine;

namespace UniRx
{
    internal class MainThreadDispatcher : MonoBehaviour
    {
        private static MainThreadDispatcher sInstance;
        private readonly Subject<long> mUpdate = new Subject<long>();
        private long mFrame;

        internal static Subject<long> UpdateAsObservable()
        {
            if (sInstance == null)
            {
                GameObject go = new GameObject("~MainThreadDispatcher");
                Object.DontDestroyOnLoad(go);
                sInstance = go.AddComponent<MainThreadDispatcher>();
            }
            return sInstance.mUpdate;
        }

        private void Update()
        {
            mUpdate.OnNext(mFrame++);
        }
    }
}
