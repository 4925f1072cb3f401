// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.MobileAds): only the members the game's scripts call.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(Action<InitializationStatus> initCompleteAction)
        {
            if (initCompleteAction != null) initCompleteAction(new InitializationStatus());
        }
    }
}
