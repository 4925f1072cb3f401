// Stand-in for the UniRx plug-in (UniRx.Triggers): turns the NGUI OnPress(bool) message into an observable.
using System;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservablePressTrigger : MonoBehaviour
    {
        private readonly Subject<bool> mOnPress = new Subject<bool>();

        private void OnPress(bool pressed) { mOnPress.OnNext(pressed); }

        internal IObservable<bool> OnPressAsObservable() { return mOnPress; }
    }
}
