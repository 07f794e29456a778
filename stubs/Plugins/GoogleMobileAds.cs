// Stand-in for the Google Mobile Ads plug-in: no ad is ever served here, so nothing loads and nothing shows.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdSize { SmartBanner }
    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class Reward : EventArgs { }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) { }
        public void LoadAd(AdRequest request) { Debug.Log("[ads] banner: no ad to load"); }
        public void Destroy() { }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdClosed;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { Debug.Log("[ads] interstitial: no fill"); }
        /// <summary>
        /// IsLoaded always returns false in this stub, and OnAdClosed is never raised; in the
        /// Google Mobile Ads plug-in it turns true once a requested ad has loaded.
        /// </summary>
        public bool IsLoaded() { return false; }
        public void Show() { }
        public void Destroy() { }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<Reward> OnAdRewarded;
        public void LoadAd(AdRequest request, string adUnitId) { Debug.Log("[ads] rewarded video: no fill"); }
        public bool IsLoaded() { return false; }
        public void Show() { }
    }
}
