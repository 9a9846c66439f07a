/*
 * Bridges Unity to an Android game-services Java object. Start records this GameObject's name,
 * Instance creates the Java singleton and passes that name so the native side can call back, and
 * the static methods forward sign-in, achievement, leaderboard and score requests. Replies arrive
 * by name at the three listener methods, which log and raise matching static events. All plugin
 * state is static, so googlePlayObject is shared and must exist before the forwarding methods run.
 */
using System;
using System.Collections;

using UnityEngine;

public class GooglePlayCenterWrapper : MonoBehaviour
{
    #region Sign-In-Events
    public static event Action onSignInSucceededEvent;

    public static event Action onSignInFailedEvent;

	public static event Action hasSignInErrorEvent;
    #endregion

    #region API & callback
    public static string app_id = "YOUR_APP_ID";

    public static string leaderboard_id = "YOUR_LEADERBOARD_ID";
    #endregion

    public static string Achievement_Beginner = "YOUR_ACHIEVEMENT_ID";

	public static string callbackName = "GooglePlayCenterWrapper";

	public static ArrayList achievementList;

	public bool EnableDebugging;

	#region plugin
	public static AndroidJavaObject googlePlayObject;

	public static AndroidJavaClass googlePlayClass;
	#endregion

	#region non-static Methods
	private void Start()
	{
		
		//Callbackhandler name and the gameobject name should remain same;
		callbackName = this.transform.name;
		GooglePlayCenterWrapper.Instance();
		// Runs after Instance so googlePlayObject exists; off Android it is null and nothing
		// happens.
		GooglePlayCenterWrapper.isDebuggingEnabled(EnableDebugging);

		// The list is rebuilt on each Start and holds only the beginner id.
		achievementList = new ArrayList(); 
		achievementList.Add(Achievement_Beginner);
	}


	public void onSignInSucceededEventListener()
    {
        Debug.Log(" *** Unity :  Google Sign-In Successfull");
        // Raising an event with no subscribers would throw NullReferenceException, hence the
        // check.
        if (onSignInSucceededEvent != null)
        {
            onSignInSucceededEvent();
        }
    }

    public void onSignInFailedEventListener()
    {
        Debug.Log(" *** Unity :  Google Sign-In Failed");
        if (onSignInFailedEvent != null)
        {
            onSignInFailedEvent();
        }
    }

	public void hasSignInErrorEventListener()
	{
		Debug.Log(" *** Unity :  Has Sign In Failed Event Listener");
		if (hasSignInErrorEvent != null)
		{
			hasSignInErrorEvent();
		}
	}
    #endregion

    #region static-Methods
   
	public static void Instance()
	{
		// On other platforms both plugin fields stay null and only the log runs.
		if (Application.platform == RuntimePlatform.Android)
		{
			googlePlayClass = new AndroidJavaClass("com.sdk.unity.google.gamecenter.GoogleGameCenter");
			googlePlayObject = googlePlayClass.CallStatic<AndroidJavaObject>("instance");
			SetCallbackHandler(callbackName);
		}

		Debug.Log("*** Unity : GooglePlayCenter Initializing () ");
    }

	public static void isDebuggingEnabled(bool isEnabled)
	{
		if(googlePlayObject!=null)
		{
			googlePlayObject.Call ("enableDebugLog", isEnabled);
		}
	}

	public static void SetCallbackHandler(string handlerName) {
		if (googlePlayObject != null)
		{
			googlePlayObject.Call("SetCallbackHandlerName", handlerName);
		}
	}

    /// <summary>
    /// Requires googlePlayObject from Instance; with it null the call throws
    /// NullReferenceException.
    /// </summary>
    public static bool isSignedIn()
    {
        return googlePlayObject.Call<bool>("isSignedIn");
    }


    public static void beginSignIn()
    {
        // The && short-circuits, so isSignedIn is reached only on Android; a signed-in user sends
        // no new request.
        if (Application.platform == RuntimePlatform.Android && !isSignedIn())
        {
            googlePlayObject.Call("beginSignIn");
            Debug.Log("####### Begin Sign-In");
        }
    }

    public static void showAcievements()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            googlePlayObject.Call("ShowAchievements");
        }
    }

    public static void showLeaderboard(string leaderboardId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            googlePlayObject.Call("ShowScore", leaderboardId);
        }
    }

    public static void unlockAchievement(string achievementId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            googlePlayObject.Call("UnlockAchievement", achievementId);
			Debug.Log("*** UNITY *** Unlocking Achievement");
        }
    }

    /// <summary>
    /// The leaderboard id and an int score are passed to the Java method in that order.
    /// </summary>
    public static void SubmitScore(string leaderBoardId, int score)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            googlePlayObject.Call("SubmitScore", leaderBoardId, score);
        }
    }
    #endregion
}
