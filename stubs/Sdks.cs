// Stand-ins for the ad and analytics SDKs' Unity parts: Heyzap, MoPub's ad position and Google Analytics v4.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void ShowDebugLogs() => Console.WriteLine("[Heyzap] debug logs shown");
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        static AdDisplayListener displayListener;

        public static void SetDisplayListener(AdDisplayListener listener) => displayListener = listener;

        // What the ad network reports of the rewarded ad it shows.
        internal static void Report(string adState, string adTag) => displayListener?.Invoke(adState, adTag);
    }
}

public enum MoPubAdPosition
{
    TopLeft
}

public class GoogleAnalyticsV4
{
    static readonly GoogleAnalyticsV4 analytics = new GoogleAnalyticsV4();

    public static GoogleAnalyticsV4 getInstance() => analytics;

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) =>
        Console.WriteLine("[Analytics] " + eventCategory + " / " + eventAction + " / " + eventLabel + " = " + value);
}
