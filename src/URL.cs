/*
 * Returns fixed web addresses chosen by Initializer.platformMode: one store page per listed app, a
 * developer page, and a privacy policy page. Every method except PrivacyPolicyURL starts from the
 * Android address and replaces it on iOS. The Android branch reassigns the same address, so any
 * other platform mode also gets the Android result. The class holds no state, and all its members
 * are static.
 */
using UnityEngine;

public class URL
{
    /// <summary>
    /// Example: with platformMode set to PlatformMode.iOS, the first assignment is replaced and the
    /// iOS store page is returned. With Android or any other mode, the initial value stands.
    /// </summary>
    public static string GetStoreURL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1435426893?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            // Same string as the initial assignment, so the Android result and the fallback for
            // other modes stay in step only while both copies are kept identical.
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";
        }
        return _m_url;
    }

    /// <summary>
    /// Returns the same address on every platform and does not read platformMode.
    /// </summary>
    public static string PrivacyPolicyURL()
    {
        string _m_url = "http://pelvobex.jp/privacy.html";
        return _m_url;
    }


    /// <summary>
    /// Developer page rather than a single app page, chosen by the same iOS-override pattern as
    /// GetStoreURL.
    /// </summary>
    public static string OtherAppURL()
    {
        string _m_url = "https://play.google.com/store/apps/developer?id=Pelvobex";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/developer/sample-developer/id1366842081?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/developer?id=Pelvobex";
        }
        return _m_url;
    }

    /// <summary>
    /// HelpTheCat4URL through HelpTheCat1URL, CatHouseURL, YandereURL and TaaBoxURL share one
    /// shape: each returns one app's Android store page unless platformMode is iOS. Changing an
    /// Android address means editing both the initial value and the Android branch.
    /// </summary>
    public static string HelpTheCat4URL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1423408500?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";
        }

        return _m_url;
    }

    public static string HelpTheCat3URL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1414699512?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";
        }

        return _m_url;
    }

    public static string HelpTheCat2URL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1410559618?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";
        }

        return _m_url;
    }

    public static string HelpTheCat1URL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1396907693?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";
        }

        return _m_url;
    }

    public static string CatHouseURL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1387701678?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";
        }
        return _m_url;
    }

    public static string YandereURL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1366842082?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";
        }
        return _m_url;
    }

    /// <summary>
    /// Same pattern as the methods above. The app identifiers are fixed in both strings, so a moved
    /// store listing needs a code change.
    /// </summary>
    public static string TaaBoxURL()
    {
        string _m_url = "https://play.google.com/store/apps/details?id=com.taabox.DetectiveHiyoko";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            _m_url = "https://itunes.apple.com/jp/app/-/id1261720146?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            _m_url = "https://play.google.com/store/apps/details?id=com.taabox.DetectiveHiyoko";
        }
        return _m_url;
    }

}
