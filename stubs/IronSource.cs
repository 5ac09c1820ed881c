// Stand-in for the ironSource mediation plug-in (IronSource, IronSourceConfig, IronSourceEvents,
// IronSourceBannerSize, IronSourceBannerPosition): no ad network here. Ads print what they were
// asked to show. A rewarded video is available unless the setting REWARDED_VIDEO=none; showing
// one reports the reward through IronSourceEvents, as the plug-in does when a video is watched.
using System;
using UnityEngine;

public enum IronSourceBannerPosition { TOP, BOTTOM }

public class IronSourceBannerSize
{
    public static readonly IronSourceBannerSize BANNER = new IronSourceBannerSize();
}

public class IronSourcePlacement
{
    public string name = "DefaultRewardedVideo";
}

public class IronSourceConfig
{
    public static IronSourceConfig Instance { get; } = new IronSourceConfig();
    public void setClientSideCallbacks(bool status) { }
}

public class IronSourceEvents : MonoBehaviour
{
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;

    internal static void RewardedVideoAdRewarded() => onRewardedVideoAdRewardedEvent?.Invoke(new IronSourcePlacement());
}

public class IronSource
{
    public static IronSource Agent { get; } = new IronSource();

    public void reportAppStarted() { }
    public string getAdvertiserId() => "";
    public void init(string appKey) => Console.WriteLine("[ad] ironSource started");
    public void loadInterstitial() { }
    public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position) => Console.WriteLine("[ad] banner loaded");
    public void displayBanner() => Console.WriteLine("[ad] banner shown");
    public void hideBanner() => Console.WriteLine("[ad] banner hidden");
    public void showInterstitial() => Console.WriteLine("[ad] interstitial shown");
    public void onApplicationPause(bool isPaused) { }

    public bool isRewardedVideoAvailable() => Environment.GetEnvironmentVariable("REWARDED_VIDEO") != "none";

    public void showRewardedVideo()
    {
        if (!isRewardedVideoAvailable()) return;
        Console.WriteLine("[ad] rewarded video watched");
        IronSourceEvents.RewardedVideoAdRewarded();
    }
}
