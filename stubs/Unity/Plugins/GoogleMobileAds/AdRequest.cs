// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.AdRequest): only the members the game's scripts call.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest() { }

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }

            public AdRequest Build() { return new AdRequest(); }
        }
    }
}
