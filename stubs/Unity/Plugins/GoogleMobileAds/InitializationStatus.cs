// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.InitializationStatus): only the members the game's scripts call.
namespace GoogleMobileAds.Api
{
    public class InitializationStatus
    {
    }
}
