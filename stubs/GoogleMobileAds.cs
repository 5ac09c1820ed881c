// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network here; the
// banner prints what it was asked to show.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize MediumRectangle = new AdSize();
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
        readonly string unitId;
        public BannerView(string unitId, AdSize size, AdPosition position) { this.unitId = unitId; }
        public void LoadAd(AdRequest request) => Console.WriteLine("[ad] AdMob banner loaded " + unitId);
        public void Show() => Console.WriteLine("[ad] AdMob banner shown");
        public void Hide() => Console.WriteLine("[ad] AdMob banner hidden");
    }
}
