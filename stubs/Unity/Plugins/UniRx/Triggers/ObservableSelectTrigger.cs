// Stand-in for the UniRx plug-in (UniRx.Triggers): turns the NGUI OnSelect(bool) message into an observable.
using System;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservableSelectTrigger : MonoBehaviour
    {
        private readonly Subject<bool> mOnSelect = new Subject<bool>();

        private void OnSelect(bool selected) { mOnSelect.OnNext(selected); }

        internal IObservable<bool> OnSelectAsObservable() { return mOnSelect; }
    }
}
