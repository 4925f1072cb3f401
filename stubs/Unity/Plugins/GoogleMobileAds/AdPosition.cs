// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.AdPosition): only the members the game's scripts call.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
    }
}
