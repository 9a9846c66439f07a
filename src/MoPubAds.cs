using UnityEngine;


public class MoPubAds
{
    public static string _bannerAdUnitId = "YOUR_BANNER_AD_UNIT_ID";

    public static string _interstitialOnStartId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    public static string _HeyZappVideoRewardId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";

    static void Call(string methodName, params object[] args)
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (GooglePlugin.pluginObject != null)
            GooglePlugin.pluginObject.Call(methodName, args);
#endif
    }

    public static void showLogs(bool isEnabled)
    {
        Call("showLogs", isEnabled);
    }

    //Banner
    public static void initBanner(string adUnitId, MoPubAdPosition position)
    {
        Call("initBanner", adUnitId, (int)position);
    }

    public static void showBanner()
    {
        Call("showBanner");
    }

    public static void hideBanner()
    {
        Call("hideBanner");
    }

    //Interstitial
    public static void loadAd(string adUnitId)
    {
        Call("loadAd", adUnitId);
    }

    public static void showAd(string adUnitId)
    {
        Call("showAd", adUnitId);
    }

    //Rewarded Video
    public static void initializeRewardVideo(string adUnitId)
    {
        Call("initializeRewardVideo", adUnitId);
    }

    public static void requestRewardVideo(string adUnitId)
    {
        Call("requestRewardVideo", adUnitId);
    }

    public static void showRewardVideo(string adUnitId)
    {
        Call("showRewardVideo", adUnitId);
    }

    //Native Ad
    public static void initNativeAd(int width, int height, float x, float y, NativeAds.GRAVITY gravity)
    {
        Call("initNativeAd", width, height, x, y, (int)gravity);
    }

    // NativeAds also shows and hides the ad's canvas.
    public static void ShowNativeAd()
    {
        NativeAds.Instance().ShowNativeAd();
    }

    public static void HideNativeAd()
    {
        NativeAds.Instance().HideNativeAd();
    }
}
