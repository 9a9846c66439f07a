/*
 * These tests drive the loaded scene through TestScene: StartOutput holds what scene start-up
 * wrote, Send delivers a message to a named object and returns what it wrote, and UnitySendMessage
 * plays the Java side calling into the scene. Every check looks for substrings of the printed
 * calls, so their relative order is not asserted.
 */
using com.unity3d.player;
using UnityEngine;
using Xunit;
using static TestScene;

public class ServiceTests
{
    [Fact]
    public void SceneStartSetsUpThePluginsAndTheDailyReminder()
    {
        AssertCalls(StartOutput,
            "UnityNotificationWrapper.SetUnityCallbackListenerName(NotificationReceiver)",
            "UnityNotificationWrapper.SetActivityContext(com.unity3d.player.UnityPlayerActivity)",
            "LanletraPlugin.SetUnityCallbackListener(GooglePlugin)",
            "LanletraPlugin.setMainContext(com.unity3d.player.UnityPlayerActivity)",
            "LanletraPlugin.setIsUnityBuild(True)",
            "LanletraPlugin.showLogs(True)",
            "UnityNotificationWrapper.setCaptian(Dog Stunt Show Simulator 3D)");
        // The first three arguments are matched as any digits, so the reminder's time of day is
        // not pinned; 86400000 ms is 24 hours.
        Assert.Matches(@"UnityNotificationWrapper\.registerNotification\(\d+, \d+, \d+, 86400000, 2, True, Play with your favorite dog", StartOutput);
    }

    [Fact]
    public void GooglePlayGamesIsSetUpAndSignsInOnlyWhenSignedOut()
    {
        AssertCalls(StartOutput,
            "GoogleGameCenter.SetCallbackHandlerName(GooglePlayCenterWrapper)",
            "GoogleGameCenter.enableDebugLog(False)");

        // The first SignIn begins sign-in and the success is logged.
        AssertCalls(Send("GooglePlugin", "SignIn"), "GoogleGameCenter.beginSignIn()", "Google Sign-In Successfull");
        // Once signed in, a second SignIn must not begin sign-in again.
        Assert.DoesNotContain("beginSignIn", Send("GooglePlugin", "SignIn"));

        // The four outputs are joined and checked together; the score "120" is passed through
        // unchanged to SubmitScore.
        AssertCalls(Send("GooglePlugin", "ShowLeadboard") + Send("GooglePlugin", "ShowAcheivements")
                + Send("GooglePlugin", "SubmitScore", "120") + Send("GooglePlugin", "unlockAchievement"),
            "GoogleGameCenter.ShowScore(YOUR_LEADERBOARD_ID)",
            "GoogleGameCenter.ShowAchievements()",
            "GoogleGameCenter.SubmitScore(YOUR_LEADERBOARD_ID, 120)",
            "GoogleGameCenter.UnlockAchievement(YOUR_ACHIEVEMENT_ID)");
    }

    [Fact]
    public void SignInResultsRaiseTheirEvents()
    {
        var events = new List<string>();
        // Each handler records its name, so the list shows which event fired and in what order.
        Action succeeded = () => events.Add("succeeded"), failed = () => events.Add("failed"), error = () => events.Add("error");
        GooglePlayCenterWrapper.onSignInSucceededEvent += succeeded;
        GooglePlayCenterWrapper.onSignInFailedEvent += failed;
        GooglePlayCenterWrapper.hasSignInErrorEvent += error;

        // The listener methods are reached by name, as the Java side delivers them.
        UnityPlayer.UnitySendMessage("GooglePlayCenterWrapper", "onSignInSucceededEventListener", "");
        UnityPlayer.UnitySendMessage("GooglePlayCenterWrapper", "onSignInFailedEventListener", "");
        UnityPlayer.UnitySendMessage("GooglePlayCenterWrapper", "hasSignInErrorEventListener", "");

        Assert.Equal(new[] { "succeeded", "failed", "error" }, events);
    }

    [Fact]
    public void NotificationsReachTheSchedulerAndADeliveredOneIsLogged()
    {
        // Discards output from earlier tests so only this test's calls are checked.
        Take();
        var notifications = NotificationManager.Instance();
        notifications.SetCaptian("Caption");
        // INTERVAL_HOUR prints as 3600000 ms, and this overload passes no count.
        notifications.RegisterNotification(new NotificationManager.NotificationTime(8, 30, 5), NotificationManager.INTERVAL_HOUR, false, "once");
        // The DateTime's hour, minute and second become 21, 4, 9; INTERVAL_HALF_DAY prints as
        // 43200000 ms, and the count 3 passes through.
        notifications.RegisterNotification(new NotificationManager.NotificationTime(new DateTime(2026, 12, 18, 21, 4, 9)), NotificationManager.INTERVAL_HALF_DAY, 3, true, "twice a day");
        UnityPlayer.UnitySendMessage("NotificationReceiver", "onNotificationReveived", "daily");

        AssertCalls(Take(),
            "UnityNotificationWrapper.setCaptian(Caption)",
            "UnityNotificationWrapper.registerNotification(8, 30, 5, 3600000, False, once)",
            "UnityNotificationWrapper.registerNotification(21, 4, 9, 43200000, 3, True, twice a day)",
            " *** Unity: onNotificationReveived daily");
    }
}
