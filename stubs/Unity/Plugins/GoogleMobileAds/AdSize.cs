// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.AdSize): only the members the game's scripts call.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();

        private AdSize() { }
    }
}
