// Stand-in for the i-mobile ads plug-in (IMobileSdkAdsUnityPlugin): no ad network here; it prints
// what it was asked to show.
using System;

public class IMobileSdkAdsUnityPlugin
{
    public enum AdType { BANNER }
    public enum AdAlignPosition { CENTER }
    public enum AdValignPosition { TOP }

    static int lastViewId;

    public static void registerInline(string publisherId, string mediaId, string spotId) { }
    public static void registerFullScreen(string publisherId, string mediaId, string spotId) { }
    public static void addObserver(string gameObjectName) { }
    public static void start(string spotId) { }

    public static int show(string spotId, AdType type, AdAlignPosition align, AdValignPosition valign, bool sizeAdjust)
    {
        Console.WriteLine("[ad] i-mobile banner shown " + spotId);
        return ++lastViewId;
    }

    public static void show(string spotId) => Console.WriteLine("[ad] i-mobile full screen shown " + spotId);

    /// <summary>
    /// adViewId is ignored here, while the plug-in shows or hides only the view with that id.
    /// </summary>
    public static void setVisibility(int adViewId, bool visible) =>
        Console.WriteLine("[ad] i-mobile banner " + (visible ? "shown" : "hidden"));
}
