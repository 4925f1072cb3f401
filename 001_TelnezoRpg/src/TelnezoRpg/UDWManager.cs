namespace TelnezoRpg
{
    /// <summary>The store's settings: where a subscription is cancelled, and whether this is a store review server.</summary>
    public class UDWManager : MonoBehaviourSingleton<UDWManager>
    {
        public enum WebViewType
        {
        }

        public string CancelUrl = string.Empty;

        public bool IsIOSReviewServer;
    }
}
