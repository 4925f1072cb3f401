// Stand-in for the UniRx plug-in (UniRx.Triggers.ObservableDestroyTrigger): disposes what was added to it when its object is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservableDestroyTrigger : MonoBehaviour
    {
        private readonly List<IDisposable> mDisposables = new List<IDisposable>();

        internal void Add(IDisposable disposable) { mDisposables.Add(disposable); }

        private void OnDestroy()
        {
            foreach (IDisposable disposable in mDisposables.ToArray()) disposable.Dispose();
            mDisposables.Clear();
        }
    }
}
