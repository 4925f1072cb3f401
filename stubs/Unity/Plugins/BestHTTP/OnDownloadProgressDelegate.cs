// Stand-in for the BestHTTP plug-in (BestHTTP.OnDownloadProgressDelegate): only the members the game's scripts call.
namespace BestHTTP
{
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength);
}
