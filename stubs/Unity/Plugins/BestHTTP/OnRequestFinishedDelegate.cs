// Stand-in for the BestHTTP plug-in (BestHTTP.OnRequestFinishedDelegate): only the members the game's scripts call.
namespace BestHTTP
{
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
}
