/*
 * Drives the MoPub wrappers by messages to the scene's GooglePlugin, and the AdMob wrapper
 * directly, then checks the Java calls the bridge logs, with their arguments.
 */
using Xunit;
using static TestScene;

public class AdTests
{
    [Fact]
    public void MoPubBannerReachesJavaWithItsAdUnitAndPosition()
    {
        // The position 0 is MoPubAdPosition.TopLeft, the enum's first value, cast to int by
        // MoPubAds.initBanner.
        AssertCalls(Send("GooglePlugin", "CreatBanner") + Send("GooglePlugin", "ShowBanner") + Send("GooglePlugin", "HideBanner"),
            "LanletraPlugin.initBanner(YOUR_BANNER_AD_UNIT_ID, 0)",
            "LanletraPlugin.showBanner()",
            "LanletraPlugin.hideBanner()");
    }

    [Fact]
    public void MoPubInterstitialIsLoadedAndShown()
    {
        AssertCalls(Send("GooglePlugin", "LoadInterstitital") + Send("GooglePlugin", "ShowInterstitital"),
            "LanletraPlugin.loadAd(YOUR_INTERSTITIAL_AD_UNIT_ID)",
            "LanletraPlugin.showAd(YOUR_INTERSTITIAL_AD_UNIT_ID)");
    }

    [Fact]
    public void RewardedVideoIsInitialisedRequestedAndShownAndEachStateLogged()
    {
        AssertCalls(Send("GooglePlugin", "InitRewardedVideoAd") + Send("GooglePlugin", "LoadRewardedVideo") + Send("GooglePlugin", "ShowRewardedVideo"),
            "LanletraPlugin.initializeRewardVideo(YOUR_REWARDED_VIDEO_AD_UNIT_ID)",
            "LanletraPlugin.requestRewardVideo(YOUR_REWARDED_VIDEO_AD_UNIT_ID)",
            "Heyzap Ad Available",
            "LanletraPlugin.showRewardVideo(YOUR_REWARDED_VIDEO_AD_UNIT_ID)",
            "Heyzap Showed *** \n*** Unity ***  Heyzap Incentivised Result Complete  *** \n*** Unity ***  Heyzap Hide");
    }

    [Fact]
    public void AnalyticsEventReachesTheAnalytics()
    {
        Assert.Contains("[Analytics] <Event_Name> / <Event_Category> / <Event Label> = 1", Send("GooglePlugin", "LogEvent"));
    }

    [Fact]
    public void AdMobCallsReachJavaAndParamsGoAsAHashMap()
    {
        // Drops earlier output so that the output taken below holds only this test's calls; the
        // first assertion needs no earlier code to have made the AdMob instance.
        Take();
        Assert.False(AdMob.hasInstance());
        var adMob = AdMob.Instance();
        Assert.True(AdMob.hasInstance());
        Assert.Same(adMob, AdMob.Instance());

        adMob.InitializeFirebaseBannerAd("banner_id", "app_id", "80");
        adMob.InitializeFirebaseInterstitialAd("interstitial_id", "app_id");
        // Dictionary order is kept, so the map logs through HashMap.ToString as {level=3,
        // coins=250}.
        adMob.InitializeWithParams(new Dictionary<string, int> { { "level", 3 }, { "coins", 250 } });
        adMob.LoadInterstitial();
        adMob.ShowInterstitialAd();
        adMob.ShowBannerAd();
        adMob.StopAdMob();
        adMob.RemoveAds();

        var output = Take();
        AssertCalls(output,
            "LanletraPlugin.InitializeFirebaseBannerAd(banner_id, app_id, 80)",
            "LanletraPlugin.InitializeFirebaseInterstitialAd(interstitial_id, app_id)",
            "java.util.HashMap.put(level, 3)",
            "LanletraPlugin.ReceiveDictionary({level=3, coins=250})",
            "LanletraPlugin.LoadAdMobInterstitialAd()",
            "LanletraPlugin.ShowAdMobInterstitialAd()",
            "LanletraPlugin.ShowAdmobBannerAd()");
        // Split yields one piece more than there are matches, so three pieces mean stopAdMobBanner
        // was called exactly twice.
        Assert.Equal(2, output.Split("LanletraPlugin.stopAdMobBanner()").Length - 1);
    }
}
