using System.IO;

namespace Clover
{
    /// <summary>
    /// Receives the status and body of a finished HTTP request.
    /// </summary>
    public interface IHttpConnectionListener
    {
        void onHttpResponse(HttpResponseCode resCode, MemoryStream stream);
    }
}
