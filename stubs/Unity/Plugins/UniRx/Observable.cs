// Stand-in for the UniRx plug-in (UniRx.Observable): only the operators the game's scripts call.
using System;
using System.Collections.Generic;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<long> EveryUpdate()
        {
            // Every subscriber sees one frame count shared by the dispatcher, unlike UniRx, where
            // each subscription counts its own frames from 0.
            return new AnonymousObservable<long>(observer => MainThreadDispatcher.UpdateAsObservable().Subscribe(observer));
        }

        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate)
        {
            return new AnonymousObservable<T>(observer =>
                source.Subscribe(new AnonymousObserver<T>(x => { if (predicate(x)) observer.OnNext(x); })));
        }

        public static IObservable<TR> Select<T, TR>(this IObservable<T> source, Func<T, TR> selector)
        {
            return new AnonymousObservable<TR>(observer =>
                source.Subscribe(new AnonymousObserver<T>(x => observer.OnNext(selector(x)))));
        }

        public static IObservable<IList<T>> Buffer<T>(this IObservable<T> source, int count)
        {
            return new AnonymousObservable<IList<T>>(observer =>
            {
                List<T> buffer = new List<T>();
                return source.Subscribe(new AnonymousObserver<T>(x =>
                {
                    buffer.Add(x);
                    if (buffer.Count < count) return;
                    List<T> full = buffer;
                    buffer = new List<T>();
                    observer.OnNext(full);
                }));
            });
        }

        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext)
        {
            return source.Subscribe(new AnonymousObserver<T>(onNext));
        }
    }
}
