// Stand-in for the UniRx plug-in: a subscription that runs an action once when disposed.
using System;

namespace UniRx
{
    internal class AnonymousDisposable : IDisposable
    {
        private Action mDispose;

        public AnonymousDisposable(Action dispose) { mDispose = dispose; }

        public void Dispose()
        {
            Action dispose = mDispose;
            mDispose = null;
            if (dispose != null) dispose();
        }
    }
}
