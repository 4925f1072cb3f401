// Stand-in for the BestHTTP plug-in (BestHTTP.HTTPMethods): only the members the game's scripts call.
namespace BestHTTP
{
    public enum HTTPMethods
    {
        Get,
    }
}
