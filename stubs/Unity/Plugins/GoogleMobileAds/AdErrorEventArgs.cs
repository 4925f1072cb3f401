// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.AdErrorEventArgs): only the members the game's scripts call.
using System;

namespace GoogleMobileAds.Api
{
    public class AdErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
