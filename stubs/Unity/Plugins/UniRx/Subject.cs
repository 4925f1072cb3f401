// Stand-in for the UniRx plug-in (UniRx.Subject): the source that the observables here push their values through.
using System;
using System.Collections.Generic;

namespace UniRx
{
    internal class Subject<T> : IObservable<T>
    {
        private readonly List<IObserver<T>> mObservers = new List<IObserver<T>>();

        public void OnNext(T value)
        {
            foreach (IObserver<T> observer in mObservers.ToArray()) observer.OnNext(value);
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            mObservers.Add(observer);
            return new AnonymousDisposable(() => mObservers.Remove(observer));
        }
    }
}
