/*
 * Lazily creates one plain-C# manager that, on Android, binds a Java notification scheduler to the
 * current Unity activity and names "NotificationReceiver" as the callback GameObject. Its methods
 * set a caption and forward schedule requests, doing nothing while the Java object is null, as off
 * Android. Interval constants are in milliseconds.
 */
using System;
using UnityEngine;

public class NotificationManager {

	/// <summary>
	/// 1000 * 800 is 800,000 ms, i.e. 800 seconds.
	/// </summary>
	public static long INTERVAL_AFTER_SECONDS 	= 1000 * 800;
	public static long INTERVAL_FIFTEEN_MINUTES = 1000 * 60 * 15;
	public static long INTERVAL_HALF_HOUR 		= 1000 * 60 * 30;
	public static long INTERVAL_HOUR 			= 1000 * 60 * 60;
	public static long INTERVAL_HALF_DAY 		= 1000 * 60 * 60 * 12;
	/// <summary>
	/// 1000*60*60*24 = 86,400,000 ms, computed in int without overflow before widening to long.
	/// </summary>
	public static long INTERVAL_EVERY_DAY 		= 1000 * 60 * 60 * 24;

	public class NotificationTime {
		public int Hour;
		public int Minute;
		public int Second;

		public NotificationTime(int h,int m,int s) {
			this.Hour = h;
			this.Minute = m;
			this.Second = s;
		}

		/// <summary>
		/// Keeps only the time of day; the date part is dropped.
		/// </summary>
		public NotificationTime(DateTime dateTime) {
			this.Hour = dateTime.Hour;
			this.Minute = dateTime.Minute;
			this.Second = dateTime.Second;
		}
	}

	private static NotificationManager _instance;

	AndroidJavaClass pluginClass;
	AndroidJavaObject pluginObject;
	AndroidJavaObject currentActivity;

	public static NotificationManager Instance() {
		// The first call creates and initialises; later calls return the same object, so plugin
		// setup runs once.
		if(_instance==null) {
			_instance = new NotificationManager ();
			_instance.initPlugin ();
		}
		return _instance;
	}

	void initPlugin() {
		if (Application.platform == RuntimePlatform.Android) {
			pluginClass = new AndroidJavaClass ("com.android.unity.scheduler.UnityNotificationWrapper");
			pluginObject = pluginClass.CallStatic<AndroidJavaObject>("instance");
			pluginObject.Call ("SetUnityCallbackListenerName","NotificationReceiver");
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			pluginObject.Call("SetActivityContext",currentActivity);
		}
	}

	public static bool HasInstance() {
		return _instance != null;
	}


	public void SetCaptian(string name) {
		// Goes through Instance() rather than this, so every call acts on the shared singleton.
		if(Instance().pluginObject !=null) {
			Instance().pluginObject.Call ("setCaptian",name);
		}
	}


    public void RegisterNotification(NotificationTime notifyTime, long interval, bool isRepeating, string msg)
    {
        if (Instance().pluginObject != null)
        {
            Instance().pluginObject.Call("registerNotification", notifyTime.Hour, notifyTime.Minute, notifyTime.Second, interval, isRepeating, msg);
        }
    }

	/// <summary>
	/// Passes the extra intervalValue between interval and isRepeating, sending seven arguments to
	/// the Java method instead of six.
	/// </summary>
	public void RegisterNotification(NotificationTime notifyTime, long interval, int intervalValue, bool isRepeating,string msg) {
		if(Instance().pluginObject !=null) {
			Instance().pluginObject.Call ("registerNotification", 
				notifyTime.Hour, notifyTime.Minute,notifyTime.Second, 
				interval,intervalValue,isRepeating,msg);
		}
	}

}
