// Stand-in for Google Mobile Ads: not Google's code, written from what the game's scripts call.
// No network and no ads are served: a banner only keeps its state (loaded, shown, destroyed) for the host to see.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public bool loaded { get; private set; }
        public bool shown { get; private set; }
        public bool destroyed { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            GoogleMobileAds.Common.Banners.made.Add(this);
        }
        public void LoadAd(AdRequest request) => loaded = !destroyed;
        public void Show() => shown = loaded && !destroyed;
        public void Destroy() { destroyed = true; shown = false; }
    }
}

namespace GoogleMobileAds.Common
{
    /// <summary>Not Google's: the banners made so far, for the host to see.</summary>
    public static class Banners
    {
        public static readonly List<GoogleMobileAds.Api.BannerView> made = new List<GoogleMobileAds.Api.BannerView>();
    }
}
