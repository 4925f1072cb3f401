// Stand-in for the Facebook SDK (Facebook.Unity.IShareResult): only the members the game's scripts call.
namespace Facebook.Unity
{
    public interface IShareResult
    {
        bool Cancelled { get; }
        string Error { get; }
        string PostId { get; }
    }
}
