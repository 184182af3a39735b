// Stand-in for the GoogleMobileAds SDK (GoogleMobileAds.Api): no ad network here; banners and
// interstitials log what they are asked to show.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string unit;
        public BannerView(string adUnitId, AdSize size, AdPosition position) { unit = adUnitId; }
        public void LoadAd(AdRequest request) { }
        public void Show() { Debug.Log("Ad banner shown: " + unit); }
        public void Hide() { }
        public void Destroy() { }
    }

    public class InterstitialAd
    {
        readonly string unit;
        bool loaded;
        public InterstitialAd(string adUnitId) { unit = adUnitId; }
        /// <summary>
        /// Loaded at once here; the real SDK loads over the network, so IsLoaded stays false until
        /// that succeeds.
        /// </summary>
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Show() { Debug.Log("Ad interstitial shown: " + unit); }
    }
}
