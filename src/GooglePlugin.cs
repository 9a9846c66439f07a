using UnityEngine;
using System;
using Heyzap;

public class GooglePlugin : MonoBehaviour {


	//FireBase
	public static AndroidJavaObject pluginObject;
	public static AndroidJavaClass pluginClass;

	//NativeAd
	public Vector2 nativeAdSize;

	//Native Events
	public static event Action onPopulateAppInstallAdLoadedEvent;
	public static event Action onPopulateContentAdLoadedEvent;

	public static event Action NativeonAdLoadedEvent;
	public static event Action NativeonAdFailedToLoadEvent;
	public static event Action NativeonAdOpenedEvent;
	public static event Action NativeonAdLeftApplicationEvent;
	public static event Action NativeonAdClosedEvent;

	void OnEnable () {
		IAPPlugin.onPurchaseSuccessfullEvent += PurchaseSuccessfullEvent;
		IAPPlugin.onRestorePurchasesEvent += RestorePurchaseSuccessfullEvent;
	}

	void OnDisable () {
		IAPPlugin.onPurchaseSuccessfullEvent -= PurchaseSuccessfullEvent;
		IAPPlugin.onRestorePurchasesEvent -= RestorePurchaseSuccessfullEvent;
	}

	void Awake () {
		
		//Init Notification
		NotificationManager.Instance();

		if (Application.platform == RuntimePlatform.Android) {
			pluginClass = new AndroidJavaClass ("com.plugin.firebase.LanletraPlugin");
			if (pluginClass != null) {
				pluginObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");

				pluginObject.Call ("SetUnityCallbackListener", "GooglePlugin");
				AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");

				pluginObject.Call ("setMainContext", jo);
				pluginObject.Call ("setIsUnityBuild", true);
			}

			MoPubAds.showLogs(true);
		}
	}


	void Start() {
		RegisterNotification ();
	}

	public void RegisterNotification() {
		NotificationManager.Instance().SetCaptian ("Dog Stunt Show Simulator 3D");
		NotificationManager.Instance().RegisterNotification (new NotificationManager.NotificationTime (DateTime.Now), NotificationManager.INTERVAL_EVERY_DAY,2, true, "Play with your favorite dog and teach him crazy tricks in this fun game");
	}

	#region InAppBilling Purchases

	public void QueryInventory() {
		IAPPlugin.QueryInventory();
	}

	public void BuyProduct(string skuId) {
		IAPPlugin.BuyProduct (skuId);
	}

	public void RestorePurchases() {
		IAPPlugin.RestorePurchases ();
	}

	public void isDebugEnabled(bool isEnabled) {
		IAPPlugin.isDebugEnabled(isEnabled);
	}

	#region Non Static
	public void PurchaseSuccessfullEvent(string categoryName ,string skuId,float value) {
		Debug.Log ("*** Unity *** "+name+"  *** PurchaseSuccessfullEvent  { SkuId: " + skuId + " } : { CategoryName: "+categoryName+" }");

	}

	public void RestorePurchaseSuccessfullEvent(string categoryName ,string skuId, float value) {
		Debug.Log ("*** Unity *** "+name+"  *** RestorePurchaseSuccessfullEvent  { SkuId: " + skuId + " } : { CategoryName: "+categoryName+" }");

	}
	#endregion

	#endregion

	//MoPubAds

	//Banner

	public void CreatBanner() {
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
	}

	public void ShowBanner() {
		MoPubAds.showBanner ();
	}

	public void HideBanner() {
		MoPubAds.hideBanner ();
	}


	//Interstitial
	public void LoadInterstitital() {
		MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
	}

	public void ShowInterstitital() {
		MoPubAds.showAd (MoPubAds._interstitialOnStartId);
	}


	//Google Analytics
	public void LogEvent() {
		GoogleAnalyticsV4.getInstance().LogEvent("<Event_Name>", "<Event_Category>", "<Event Label>", 1L);
	}


	#region Rewarded Video
	public void InitRewardedVideoAd () {
		MoPubAds.initializeRewardVideo (MoPubAds._HeyZappVideoRewardId);
		// Show debug logs from the SDK
		HeyzapAds.ShowDebugLogs();

		HZIncentivizedAd.SetDisplayListener(delegate(string adState, string adTag ) {
			// Called when the ad is no longer covering the Unity Activity
			// and the user should be rewarded.
			if (adState.Equals("show"))
			{
				Debug.Log ("*** Unity ***  Heyzap Showed *** ");
			}
			// This is called when an ad has been hidden. If the adState is "incentivized_result_incomplete",
			// the user did not watch the whole video and should not be given a reward.
			if (adState.Equals("hide"))
			{
				Debug.Log ("*** Unity ***  Heyzap Hide *** ");
			}
			// Called when there's been an attempt to show an ad but it failed.
			if (adState.Equals("failed"))
			{
				Debug.Log ("*** Unity ***  Heyzap Fail to Show *** ");
			}
			// Called when an ad is available to be shown.
			if (adState.Equals("available"))
			{
				Debug.Log ("*** Unity ***  Heyzap Ad Available *** ");
			}
			// Called when there's been an error fetching an ad.
			if (adState.Equals("fetch_failed"))
			{
				Debug.Log ("*** Unity ***  Heyzap Ad Fetching Failed *** ");
			}
			// Called when the ad starts playing audio. Can be before or after the "show" event depending on the network.
			if (adState.Equals("audio_starting"))
			{
				Debug.Log ("*** Unity ***  Heyzap Audio Starting *** ");
			}
			// Called when the ad stops playing audio. Can be before or after the "hide" event depending on the network.
			if (adState.Equals("audio_finished"))
			{
				Debug.Log ("*** Unity ***  Heyzap Audio Finished *** ");
			}
			// Called when the video completes and is allowed to give a reward.
			if (adState.Equals("incentivized_result_complete"))
			{
				Debug.Log ("*** Unity ***  Heyzap Incentivised Result Complete  *** ");
			}
			// Called when the video is exited early and not allowed to give a reward.
			if (adState.Equals("incentivized_result_incomplete"))
			{
				Debug.Log ("*** Unity ***  Heyzap Incentivised Result In-Complete  *** ");
			}
		});
	}

	public void LoadRewardedVideo() {
		Debug.Log ("*** Unity ***  Fetching Heyzap Ads ");
		MoPubAds.requestRewardVideo (MoPubAds._HeyZappVideoRewardId);
	}

	public void ShowRewardedVideo() {
		MoPubAds.showRewardVideo (MoPubAds._HeyZappVideoRewardId);
		Debug.Log ("*** Unity ***  Showing Heyzap Ads ");
	}
	#endregion



	#region Native Ad
	public void InitNativeAd () {
		MoPubAds.initNativeAd (350, 150, 0f, 100f, NativeAds.GRAVITY.GRAVITY_TOP);
	}

	public void ShowNativeAd () {
		MoPubAds.ShowNativeAd ();
	}

	public void HideNativeAd () {
		MoPubAds.HideNativeAd ();
	}

	public void onPopulateAppInstallAdLoaded() {
		Debug.Log ("***** UnitySendMessage ****** onPopulateAppInstallAdLoaded");
		NativeAds.Instance ().onPopulateAppInstallAdLoaded ();
		if(onPopulateAppInstallAdLoadedEvent!=null) {
			onPopulateAppInstallAdLoadedEvent();
		}
	}

	public void onPopulateContentAdLoaded() {
		Debug.Log ("***** UnitySendMessage ****** onPopulateContentAdLoaded");
		NativeAds.Instance ().onPopulateContentAdLoaded ();
		if(onPopulateContentAdLoadedEvent!=null) {
			onPopulateContentAdLoadedEvent();
		}
	}

	public void NativeonAdLoaded() {
		Debug.Log ("***** UnitySendMessage ****** NativeonAdLoaded");
		if(NativeonAdLoadedEvent!=null) {
			NativeonAdLoadedEvent();
		}
	}

	public void NativeonAdFailedToLoad(string errorCode) {
		Debug.Log ("***** UnitySendMessage ****** NativeonAdFailedToLoad");
		if(NativeonAdFailedToLoadEvent!=null) {
			NativeonAdFailedToLoadEvent();
		}
	}

	public void NativeonAdOpened() {
		Debug.Log ("***** UnitySendMessage ****** NativeonAdOpened");
		if(NativeonAdOpenedEvent!=null) {
			NativeonAdOpenedEvent();
		}
	}

	public void NativeonAdLeftApplication() {
		Debug.Log ("***** UnitySendMessage ****** NativeonAdLeftApplication");
		if(NativeonAdLeftApplicationEvent!=null) {
			NativeonAdLeftApplicationEvent();
		}
	}

	public void NativeonAdClosed () {
		Debug.Log ("***** UnitySendMessage ****** NativeonAdClosed");
		if(NativeonAdClosedEvent!=null) {
			NativeonAdClosedEvent();
		}
	}
	#endregion




	#region Google Play

	//Sign-In
	public void SignIn () {
		GooglePlayCenterWrapper.beginSignIn();
	}

	//Leaderboard
	public void ShowLeadboard () {
		GooglePlayCenterWrapper.showLeaderboard (GooglePlayCenterWrapper.leaderboard_id);
	}

	//Achievement
	public void ShowAcheivements () {
		GooglePlayCenterWrapper.showAcievements ();	
	}

	//Score Submit
	public void SubmitScore(int score) {
		GooglePlayCenterWrapper.SubmitScore (GooglePlayCenterWrapper.leaderboard_id, score);
	}

	public void unlockAchievement () {
		GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.Achievement_Beginner);
	}

	#endregion


}
