// Stand-in for the UniRx plug-in: an observer made from an action for each value.
using System;

namespace UniRx
{
    internal class AnonymousObserver<T> : IObserver<T>
    {
        private readonly Action<T> mOnNext;

        public AnonymousObserver(Action<T> onNext) { mOnNext = onNext; }

        public void OnNext(T value) { mOnNext(value); }
        public void OnError(Exception error) { throw error; }
        public void OnCompleted() { }
    }
}
