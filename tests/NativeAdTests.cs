using com.plugin.firebase;
using com.unity3d.player;
using UnityEngine;
using Xunit;
using static TestScene;

public class NativeAdTests
{
    [Fact]
    public void RequestsReachJavaAndTheCanvasShowsOnlyWhileTheAdIsToBeShown()
    {
        var canvas = Scene.NativeAdCanvas;
        var nativeAds = NativeAds.Instance();
        // Hides first so the canvas starts inactive whatever an earlier test left; this output is
        // dropped.
        Send("GooglePlugin", "HideNativeAd");
        var output = Send("GooglePlugin", "InitNativeAd");
        Assert.False(canvas.activeSelf);
        output += Send("GooglePlugin", "ShowNativeAd");
        Assert.True(canvas.activeSelf);
        output += Send("GooglePlugin", "HideNativeAd");
        Assert.False(canvas.activeSelf);

        // Returns the same NativeAds, so calls can be chained.
        Assert.Same(nativeAds, nativeAds.InitializeFirebaseNativeAds("native_id", "app_id", 320, 250, 0f, 10f, "80"));
        Assert.False(canvas.activeSelf);
        nativeAds.ShowNativeAd();
        Assert.True(canvas.activeSelf);
        nativeAds.HideNativeAd();
        Assert.False(canvas.activeSelf);
        nativeAds.createNativeAdInstallButton(1f, 2f);
        nativeAds.setNativeAdInstallButtonPosition(3f, 4f);
        nativeAds.ActionButtonOnClick();
        nativeAds.RefreshAd();

        // Floats print without decimals here, so 0f and 100f log as 0 and 100.
        AssertCalls(output + Take(),
            "LanletraPlugin.initNativeAd(350, 150, 0, 100, 48)",
            "LanletraPlugin.ShowNativeAd()",
            "LanletraPlugin.HideNativeAd()",
            "LanletraPlugin.InitializeFirebaseNativeAds(native_id, app_id, 320, 250, 0, 10, 80)",
            "LanletraPlugin.createNativeAdInstallButton(1, 2)",
            "LanletraPlugin.setNativeAdInstallButtonPosition(3, 4)",
            "LanletraPlugin.NativeAdsActionButtonOnClick()",
            "LanletraPlugin.RefreshNativeAd()");
    }

    [Fact]
    public void LoadedAdFillsTheCanvasAndRaisesTheEvents()
    {
        var events = new List<string>();
        // Handlers on both GooglePlugin and NativeAds show which class raises each load event, and
        // in what order.
        Action appInstall = () => events.Add("GooglePlugin app install");
        Action content = () => events.Add("GooglePlugin content");
        Action nativeAppInstall = () => events.Add("NativeAds app install");
        Action nativeContent = () => events.Add("NativeAds content");
        GooglePlugin.onPopulateAppInstallAdLoadedEvent += appInstall;
        GooglePlugin.onPopulateContentAdLoadedEvent += content;
        NativeAds.onPopulateAppInstallAdLoadedEvent += nativeAppInstall;
        NativeAds.onPopulateContentAdLoadedEvent += nativeContent;

        var ad = LanletraPlugin.instance();
        var nativeAds = NativeAds.Instance();
        UnityPlayer.UnitySendMessage("GooglePlugin", "onPopulateAppInstallAdLoaded", "");
        Assert.Equal(new[] { ad.headline, ad.body, ad.actionButtonText, ad.price, ad.store },
            new[] { nativeAds.headlineText.text, nativeAds.bodyText.text, nativeAds.actionButtonText.text, nativeAds.priceText.text, nativeAds.storeText.text });
        // The fill is the rating out of five: 4.5 gives 0.9.
        Assert.Equal(ad.starRating / 5f, nativeAds.starRatingFilledImageObject.fillAmount);
        var background = nativeAds.backgroundImage.texture;
        var logo = nativeAds.logoImage.texture;
        Assert.Equal(ad.backgroundImageBytes, background.loadedBytes);
        Assert.Equal(ad.logoImageBytes, logo.loadedBytes);

        var (backgroundBytes, logoBytes) = (ad.backgroundImageBytes, ad.logoImageBytes);
        ad.backgroundImageBytes = ad.logoImageBytes = new byte[0];
        try
        {
            UnityPlayer.UnitySendMessage("GooglePlugin", "onPopulateContentAdLoaded", "");
        }
        finally
        {
            (ad.backgroundImageBytes, ad.logoImageBytes) = (backgroundBytes, logoBytes);
        }
        // Empty image bytes must leave the earlier textures in place, as the same objects.
        Assert.Same(background, nativeAds.backgroundImage.texture);
        Assert.Same(logo, nativeAds.logoImage.texture);

        // For each load, NativeAds raises its event before GooglePlugin does.
        Assert.Equal(new[] { "NativeAds app install", "GooglePlugin app install", "NativeAds content", "GooglePlugin content" }, events);
    }

    [Fact]
    public void NativeAdEventsAreRaised()
    {
        var events = new List<string>();
        Action loaded = () => events.Add("loaded"), failed = () => events.Add("failed"), opened = () => events.Add("opened"),
            left = () => events.Add("left"), closed = () => events.Add("closed");
        GooglePlugin.NativeonAdLoadedEvent += loaded;
        GooglePlugin.NativeonAdFailedToLoadEvent += failed;
        GooglePlugin.NativeonAdOpenedEvent += opened;
        GooglePlugin.NativeonAdLeftApplicationEvent += left;
        GooglePlugin.NativeonAdClosedEvent += closed;

        UnityPlayer.UnitySendMessage("GooglePlugin", "NativeonAdLoaded", "");
        // The failure carries a code as its message text; only the event is checked.
        UnityPlayer.UnitySendMessage("GooglePlugin", "NativeonAdFailedToLoad", "3");
        UnityPlayer.UnitySendMessage("GooglePlugin", "NativeonAdOpened", "");
        UnityPlayer.UnitySendMessage("GooglePlugin", "NativeonAdLeftApplication", "");
        UnityPlayer.UnitySendMessage("GooglePlugin", "NativeonAdClosed", "");

        // Each message raises its own event once, in the order sent.
        Assert.Equal(new[] { "loaded", "failed", "opened", "left", "closed" }, events);
    }
}
