/*
 * Sends GET requests to a server address plus a path and returns each answer two ways.
 * SendGetRequest stores the path and callback, then passes itself to the connection as the
 * listener. When the answer comes, onHttpResponse reads the body as text, gives the callback the
 * status, and gives the registered target both status and text. setHttpConnection must run before
 * any request.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Clover
{
    /// <summary>
    /// Talks to the board (REST, JSON) server: sends a GET for a path under the server's address,
    /// then calls the callback with the status and the target's OnHttpRspRecved(code, json).
    /// </summary>
    public class RestAPIConnectionListner : MonoBehaviour, IHttpConnectionListener
    {
        private object mTarget;
        private BestHttpConnection mConnection;
        private string mServerUrl = string.Empty;
        private string mUrl = string.Empty;
        private Action<HttpResponseCode> mCallback;

        public void RegistTarget(object target)
        {
            mTarget = target;
        }

        public void setHttpConnection(BestHttpConnection connection)
        {
            mConnection = connection;
        }

        public void setServerUrl(string serverUrl)
        {
            // A null address is stored as empty, so the full address is then just the path.
            mServerUrl = serverUrl ?? string.Empty;
        }

        /// <summary>The path of the last request.</summary>
        public string getUrl()
        {
            return mUrl;
        }

        public void SendGetRequest(string url, Action<HttpResponseCode> callback)
        {
            mUrl = url;
            // Only one callback is kept: a second request before the first answer replaces it, so
            // both answers reach the newest callback.
            mCallback = callback;
            mConnection.Get(mServerUrl + url, this);
        }

        public void onHttpResponse(HttpResponseCode resCode, MemoryStream stream)
        {
            string json = new StreamReader(stream).ReadToEnd();
            if (mCallback != null)
            {
                mCallback(resCode);
            }
            if (mTarget == null)
            {
                return;
            }
            // Looks up the method by name and exact parameter types, public or not; a target
            // without it gets nothing, with no error.
            MethodInfo method = mTarget.GetType().GetMethod("OnHttpRspRecved",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { typeof(HttpResponseCode), typeof(string) }, null);
            if (method != null)
            {
                method.Invoke(mTarget, new object[] { resCode, json });
            }
        }
    }
}
