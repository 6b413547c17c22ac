// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad network is reached. An
// interstitial loads at once and prints when shown; a banner prints what is done to it. Not the
// SDK's code; written from what AdmobPlugin calls.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

    public class AdSize
    {
        readonly string name;
        AdSize(string name) { this.name = name; }
        public static readonly AdSize Banner = new AdSize("Banner");
        public override string ToString() => name;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class CustomNativeTemplateAd { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        /// <summary>Loads at once and raises OnAdLoaded.</summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        /// <summary>Prints "ad: interstitial id", then the ad is closed and used up.</summary>
        public void Show()
        {
            Console.WriteLine("ad: interstitial " + adUnitId);
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Releases the ad: it can no longer be shown.</summary>
        public void Destroy() => loaded = false;
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine($"ad: banner load {adUnitId} {size} {position}");
        public void Show() => Console.WriteLine("ad: banner show " + adUnitId);
        public void Hide() => Console.WriteLine("ad: banner hide " + adUnitId);
        public void Destroy() => Console.WriteLine("ad: banner destroy " + adUnitId);
    }
}
