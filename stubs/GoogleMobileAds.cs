// Stand-in for the Google Mobile Ads plug-in's types that src/ uses (GoogleMobileAds.Api), not the
// plug-in: no network and no ad is shown. A load for a named ad unit succeeds; Show plays the
// loaded video through at once and uses it up.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public string adUnitId;

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class RewardBasedVideoAd
    {
        internal static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();
        AdRequest loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit" });
                return;
            }
            request.adUnitId = adUnitId;
            loaded = request;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show()
        {
            if (loaded == null) return;
            loaded = null;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
