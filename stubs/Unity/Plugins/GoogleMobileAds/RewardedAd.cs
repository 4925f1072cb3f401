// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api.RewardedAd): only the members the game's scripts call.
// There is never an ad: loading fails with "no fill" and nothing is shown.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardedAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToShow;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<Reward> OnUserEarnedReward;

        public RewardedAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdErrorEventArgs { Message = "No fill." });
        }

        public bool IsLoaded() { return false; }

        public void Show()
        {
            if (OnAdFailedToShow != null) OnAdFailedToShow(this, new AdErrorEventArgs { Message = "The ad is not ready to be shown." });
        }
    }
}
