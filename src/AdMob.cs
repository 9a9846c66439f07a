using System;
using System.Collections.Generic;
using UnityEngine;
using Analytics;


public class AdMob
{
    static AdMob _instance;

    
    public static AdMob Instance()
    {
        if (_instance == null)
        {
            _instance = new AdMob();
        }
        return _instance;
    }
    
    public static bool hasInstance()
    {
        if (_instance == null)
            return false;

        return true;
    }

    public void InitializeFirebaseBannerAd(string bannerId, string appID, string gravity)
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android)
        {
            GooglePlugin.pluginObject.Call("InitializeFirebaseBannerAd", bannerId, appID, gravity);
        }
#endif
    }

    public void InitializeFirebaseInterstitialAd(string interstitialId, string appID)
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android)
        {
            GooglePlugin.pluginObject.Call("InitializeFirebaseInterstitialAd", interstitialId, appID);
        }
#endif
    }

	public void InitializeWithParams(Dictionary<String, int> parameters){

		using(AndroidJavaObject hashMapObj = new AndroidJavaObject("java.util.HashMap"))
		{
			IntPtr methodID = AndroidJNIHelper.GetMethodID(hashMapObj.GetRawClass(), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

			object[] args = new object[2];

			foreach(var dictValue in parameters)
			{
				using (AndroidJavaObject k = new AndroidJavaObject("java.lang.String", dictValue.Key))
				{
					using (AndroidJavaObject v = new AndroidJavaObject("java.lang.Integer", dictValue.Value))
					{
						args[0] = k;
						args[1] = v;
						Debug.Log("Inserting Key: " + k + " Value: " + v);
						AndroidJNI.CallObjectMethod(hashMapObj.GetRawObject(), methodID, AndroidJNIHelper.CreateJNIArgArray(args));
					}
				}
			}

			Debug.Log("Sending call to method ()");
			GooglePlugin.pluginObject.Call("ReceiveDictionary", hashMapObj);
		}
	}

    public void ShowInterstitialAd()
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (GooglePlugin.pluginObject != null)
            GooglePlugin.pluginObject.Call("ShowAdMobInterstitialAd");
#endif
        Debug.Log("###  Showing Admob Interstitial ");
    }
    
    public void LoadInterstitial()
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (GooglePlugin.pluginObject != null)
            GooglePlugin.pluginObject.Call("LoadAdMobInterstitialAd");
#endif
        Debug.Log("###  Loading Admob Interstitial ");
    }
    
    
    public void ShowBannerAd()
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (GooglePlugin.pluginObject != null)
            GooglePlugin.pluginObject.Call("ShowAdmobBannerAd");
#endif
    }


    public void StopAdMob()
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (GooglePlugin.pluginObject != null)
            GooglePlugin.pluginObject.Call("stopAdMobBanner");
#endif
    }


    public void RemoveAds()
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (GooglePlugin.pluginObject != null)
            GooglePlugin.pluginObject.Call("stopAdMobBanner");
#endif
    }
}
