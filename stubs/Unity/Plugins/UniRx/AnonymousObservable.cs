// Stand-in for the UniRx plug-in: an observable built from its subscribe function.
using System;

namespace UniRx
{
    internal class AnonymousObservable<T> : IObservable<T>
    {
        private readonly Func<IObserver<T>, IDisposable> mSubscribe;

        public AnonymousObservable(Func<IObserver<T>, IDisposable> subscribe) { mSubscribe = subscribe; }

        public IDisposable Subscribe(IObserver<T> observer) { return mSubscribe(observer); }
    }
}
