/*
 * Adapts a delegate to the HTTP listener interface: each response code and stream received is
 * passed straight to the callback given at construction.
 */
using System;
using System.IO;
using Protocol;

namespace Clover
{
    public class StreamHttpConnectionListener : IHttpConnectionListener
    {
        private Action<HttpResponseCode, MemoryStream> _cb; 
        public StreamHttpConnectionListener(Action<HttpResponseCode, MemoryStream> cb)
        {
            _cb = cb;
        }

        public void onHttpResponse(HttpResponseCode resCode, MemoryStream stream)
        {
            _cb.Invoke(resCode, stream);
        }
    }
}
