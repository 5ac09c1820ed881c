/*
 * Sets up three ad sources when the component starts: a medium-rectangle banner through the Google
 * Mobile Ads BannerView, an inline banner and a full-screen spot through IMobileSdkAdsUnityPlugin,
 * and interstitial, bottom banner and rewarded video through IronSource.Agent. Each banner is
 * hidden as soon as it is created. Static Show and Hide methods let other scripts toggle these ads
 * without a reference to the component. Those methods rely on Start having filled the static
 * fields bannerView and adViewId first. The component also forwards pause and resume to
 * IronSource, keeps a resume counter in UserData, and runs queued actions on the main thread each
 * frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdController : MonoBehaviour
{
    public static bool watchMovie = false;

    /// <summary>
    /// Handle returned by the inline banner's show call; HideCompanyBanner and ShowCompanyBanner
    /// pass it to setVisibility.
    /// </summary>
    static int adViewId;
    static string adUnitId;
    /// <summary>
    /// Static so the static Show and Hide methods can reach the banner; it stays null until
    /// RequestRectangleBanner runs.
    /// </summary>
    static BannerView bannerView;
    static AdRequest request;
    string ironSourceAppKey = "YOUR_IRONSOURCE_APP_KEY";

    /// <summary>
    /// Update dequeues under a lock on this queue and runs each action after releasing the lock.
    /// </summary>
    readonly Queue<Action> _mainQueue = new Queue<Action>();

    void Start()
    {
        // The Google and company ads are set up before the IronSource agent is initialised.
        RequestRectangleBanner();
        CompanyAdInit();

        IronSource.Agent.reportAppStarted();

        IronSourceConfig.Instance.setClientSideCallbacks(true);
        string advertisingId = IronSource.Agent.getAdvertiserId();

        // init comes before the load calls that follow.
        IronSource.Agent.init(ironSourceAppKey);
        IronSource.Agent.loadInterstitial();
        IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, IronSourceBannerPosition.BOTTOM);

        // The bottom banner is loaded but hidden at once; ShowBottomBanner displays it later.
        HideBottomBanner();
    }

    void Update()
    {
        // The loop keeps going until the queue is empty, so actions enqueued while draining also
        // run in this frame.
        while (_mainQueue.Count > 0)
        {
            Action action;
            lock (_mainQueue)
            {
                action = _mainQueue.Dequeue();
            }
            action();
        }
    }

    public static void ShowMovieAd()
    {
        IronSource.Agent.showRewardedVideo();
    }

    public static void ShowInterstitial()
    {
        IronSource.Agent.showInterstitial();
    }

    public static void ShowBottomBanner()
    {
        IronSource.Agent.displayBanner();
    }

    public static void HideBottomBanner()
    {
        IronSource.Agent.hideBanner();
    }

    public void RequestRectangleBanner()
    {
        adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.MediumRectangle, AdPosition.Bottom);
        request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

        // The load request is sent, but the banner stays hidden until ShowRectangleBanner is
        // called.
        HideRectangleBanner();
    }

    public static void ShowRectangleBanner()
    {
        HideRectangleBanner();
        bannerView.Show();
    }

    public static void HideRectangleBanner()
    {
        bannerView.Hide();
    }

    void CompanyAdInit()
    {
        IMobileSdkAdsUnityPlugin.registerInline("YOUR_IMOBILE_PUBLISHER_ID", "YOUR_IMOBILE_MEDIA_ID", "YOUR_IMOBILE_BANNER_SPOT_ID"); // ads.properties記載のID
        IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_BANNER_SPOT_ID");  // 広告枠のID
        // show returns the view handle stored in adViewId, and the banner is hidden right away.
        adViewId = IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_BANNER_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.BANNER,IMobileSdkAdsUnityPlugin.AdAlignPosition.CENTER, IMobileSdkAdsUnityPlugin.AdValignPosition.TOP, true);
        HideCompanyBanner();

        IMobileSdkAdsUnityPlugin.registerFullScreen("YOUR_IMOBILE_PUBLISHER_ID", "YOUR_IMOBILE_MEDIA_ID", "YOUR_IMOBILE_FULLSCREEN_SPOT_ID"); // ads.properties記載のID
        // Registers this object's name so the plugin can direct its callbacks to it.
        IMobileSdkAdsUnityPlugin.addObserver(gameObject.name);
        IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");  // 広告枠のID
    }

    public static void HideCompanyBanner()
    {
        IMobileSdkAdsUnityPlugin.setVisibility(adViewId, false);
    }

    public static void ShowCompanyBanner()
    {
        IMobileSdkAdsUnityPlugin.setVisibility(adViewId, true);
    }

    public static void ShowCompanyAd()
    {
        // Calls the handler directly with the full-screen spot id, so the full-screen ad is shown
        // on request.
        imobileSdkAdsSpotDidReady("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
    }

    static void imobileSdkAdsSpotDidReady(string spotId)
    {
        // Any other spot id is ignored.
        if (spotId == "YOUR_IMOBILE_FULLSCREEN_SPOT_ID") // ads.properties記載のID
        {
            IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
        }
    }

    // ゲーム一時停止・ゲーム再開した際に呼ばれます
    private void OnApplicationPause(bool isPaused)
    {
        IronSource.Agent.onApplicationPause(isPaused);

        // Going to the background only sets the "pause" flag; counting happens on resume.
        if (isPaused)
        {
            UserData.SetFlag("pause", true);
        }
        else
        {
            // A resume with "Twetter" set clears the flag and skips counting. For example,
            // PausedCount 3 stays 3 here, while a plain resume makes it 4.
            if (UserData.GetFlag("Twetter"))
            {
                UserData.SetFlag("Twetter", false);
                return;
            }

            int pausedCount = UserData.GetInt("PausedCount");
            pausedCount++;
            UserData.SetInt("PausedCount", pausedCount);
        }
    }

    public static void Check()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                break;
        }
    }
}
