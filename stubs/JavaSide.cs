// Stand-ins for the Java side on the device: the Unity player and the Java plugins that the scripts drive, with
// only what a job reads back or needs in order to run. The bridge (AndroidBridge.cs) logs every call and returns
// the default where a stand-in has no method of that name.
using Heyzap;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayerActivity { }

    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        // How the Java plugins answer the scripts.
        public static void UnitySendMessage(string objectName, string methodName, string message) =>
            GameObject.Find(objectName).SendMessage(methodName, message);
    }
}

namespace com.plugin.firebase
{
    using com.unity3d.player;

    // Firebase, AdMob, MoPub and native ads.
    public class LanletraPlugin
    {
        static readonly LanletraPlugin plugin = new LanletraPlugin();
        string listenerName;

        // The native ad it serves: a test ad unless a test sets another.
        public string headline = "Test ad", body = "This is a test native ad", actionButtonText = "Install",
            price = "Free", store = "Google Play";
        public float starRating = 4.5f;
        public byte[] backgroundImageBytes = { 1, 2, 3 }, logoImageBytes = { 4, 5, 6 };

        public static LanletraPlugin instance() => plugin;

        public void SetUnityCallbackListener(string objectName) => listenerName = objectName;

        public string getHeadLineText() => headline;
        public string getBodyText() => body;
        public string getActionButtonText() => actionButtonText;
        public string getPriceText() => price;
        public string getStoreText() => store;
        public float getStarRating() => starRating;
        public byte[] getBackgroundImageByteData() => backgroundImageBytes;
        public byte[] getImageByteData() => logoImageBytes;

        public void initNativeAd(int width, int height, float x, float y, int gravity) => NativeAdLoaded();

        public void InitializeFirebaseNativeAds(string adUnitId, string appID, int width, int height, float x, float y, string gravity) =>
            NativeAdLoaded();

        public void RefreshNativeAd() => NativeAdLoaded();

        void NativeAdLoaded() => UnityPlayer.UnitySendMessage(listenerName, "onPopulateAppInstallAdLoaded", "");

        // The rewarded ad unit is served through Heyzap.
        public void requestRewardVideo(string adUnitId) => HZIncentivizedAd.Report("available", adUnitId);

        public void showRewardVideo(string adUnitId)
        {
            foreach (var adState in new[] { "show", "incentivized_result_complete", "hide" })
                HZIncentivizedAd.Report(adState, adUnitId);
        }
    }
}

namespace com.google.inapp
{
    // A store that answers unpaid: a launched purchase pays nothing and sends no result; getPurchases restores nothing.
    public class AndroidInAppBilling
    {
        static readonly AndroidInAppBilling billing = new AndroidInAppBilling();

        public static AndroidInAppBilling getInstance() => billing;
    }
}

namespace com.sdk.unity.google.gamecenter
{
    using com.unity3d.player;

    public class GoogleGameCenter
    {
        static readonly GoogleGameCenter gameCenter = new GoogleGameCenter();
        string handlerName;
        bool signedIn;

        public static GoogleGameCenter instance() => gameCenter;

        public void SetCallbackHandlerName(string objectName) => handlerName = objectName;

        public bool isSignedIn() => signedIn;

        public void beginSignIn()
        {
            signedIn = true;
            UnityPlayer.UnitySendMessage(handlerName, "onSignInSucceededEventListener", "");
        }
    }
}

namespace com.android.unity.scheduler
{
    public class UnityNotificationWrapper
    {
        static readonly UnityNotificationWrapper wrapper = new UnityNotificationWrapper();

        public static UnityNotificationWrapper instance() => wrapper;
    }
}

namespace java.util
{
    public class HashMap
    {
        readonly Dictionary<object, object> map = new Dictionary<object, object>();

        public object put(object key, object value)
        {
            map.TryGetValue(key, out var previous);
            map[key] = value;
            return previous;
        }

        public override string ToString() => "{" + string.Join(", ", map.Select(e => e.Key + "=" + e.Value)) + "}";
    }
}

namespace java.lang
{
    public record String(string value)
    {
        public override string ToString() => value;
    }

    public record Integer(int value)
    {
        public override string ToString() => value.ToString();
    }
}
