// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.BannerView): only the members the game's scripts call. No banner is ever shown.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request) { }
    }
}
