using System;
using UnityEngine;
using UnityEngine.UI;

public class NativeAds
{
    public Transform canvasObject;
    byte[] logoImageByteData;
    byte[] backgroundImageByteData;

    public RawImage backgroundImage;
    public RawImage logoImage;
    public Text headlineText;
    public Text bodyText;
    public Text priceText;
    public Text storeText;
    public Text actionButtonText;
    public Image starRatingFilledImageObject;
    bool isShowAds;
    bool isAdLoaded;

    static NativeAds _instance;

    public static event Action onPopulateAppInstallAdLoadedEvent;
    public static event Action onPopulateContentAdLoadedEvent;

    // Utilizado como constantes
    public enum GRAVITY
    {
        GRAVITY_BOTTOM = 80,
        GRAVITY_TOP = 48
    }

    void OnEnable()
    {
    }
    void OnDisable()
    { }

    public static NativeAds Instance()
    {
        if (_instance == null)
        {
            Debug.Log("NativeAds Instance()");
            _instance = new NativeAds();
        }
        return _instance;
    }

    public static bool hasInstance()
    {
        if (_instance == null)
            return false;

        return true;
    }

    public void SetCanvasObject(GameObject _canvasObject)
    {
        canvasObject = _canvasObject.transform;
        backgroundImage = canvasObject.FindChild("BackgroundImage").GetComponent<RawImage>();
        logoImage = canvasObject.FindChild("ImageLogo").GetComponent<RawImage>();
        actionButtonText = canvasObject.FindChild("NativeAdsInstallButton").GetChild(0).GetComponent<Text>();
        bodyText = canvasObject.FindChild("BodyText").GetComponent<Text>();
        headlineText = canvasObject.FindChild("HeadlineText").GetComponent<Text>();
        priceText = canvasObject.FindChild("PriceText").GetComponent<Text>();
        storeText = canvasObject.FindChild("StoreText").GetComponent<Text>();
        starRatingFilledImageObject = canvasObject.FindChild("StarRatingFilledObject").GetComponent<Image>();
    }

    public NativeAds InitializeFirebaseNativeAds(string adUnitId, string appID, int width, int height, float x, float y, string gravity)
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("**** Unity :   InitializeNativeAds  ****");
            GooglePlugin.pluginObject.Call("InitializeFirebaseNativeAds", adUnitId, appID, width, height, x, y, gravity);
        }
#endif
        return Instance();
    }


	public void ShowNativeAd()
	{
		isShowAds = true;
		if (isAdLoaded)
			canvasObject.gameObject.SetActive(isShowAds);
		// Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android)
        {
            if (GooglePlugin.pluginObject != null)
            {
                Debug.Log("*** UNITY ***  ShowNativeAd Called ");
                GooglePlugin.pluginObject.Call("ShowNativeAd");
            }
        }
#endif
    }

    public void HideNativeAd()
    {
        isShowAds = false;
        if (isAdLoaded)
            canvasObject.gameObject.SetActive(isShowAds);
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android)
        {
            if (GooglePlugin.pluginObject != null)
            {
                Debug.Log("*** UNITY ***  HideNativeAd Called ");
                GooglePlugin.pluginObject.Call("HideNativeAd");
            }
        }
#endif
    }

    public void LoadAdContent()
    {   
        bodyText.text = GooglePlugin.pluginObject.Call<string>("getBodyText");
        headlineText.text = GooglePlugin.pluginObject.Call<string>("getHeadLineText");
        actionButtonText.text = GooglePlugin.pluginObject.Call<string>("getActionButtonText");
        priceText.text = GooglePlugin.pluginObject.Call<string>("getPriceText");
        storeText.text = GooglePlugin.pluginObject.Call<string>("getStoreText");
        Debug.Log("Start Value = " + GooglePlugin.pluginObject.Call<float>("getStarRating"));

        starRatingFilledImageObject.fillAmount = GooglePlugin.pluginObject.Call<float>("getStarRating") / 5.0f;
        backgroundImageByteData = GooglePlugin.pluginObject.Call<byte[]>("getBackgroundImageByteData");
        logoImageByteData = GooglePlugin.pluginObject.Call<byte[]>("getImageByteData");

        Texture2D texture = new Texture2D(32, 32);

        if (backgroundImageByteData != null && backgroundImageByteData.Length > 0)
        {
            texture.LoadImage(backgroundImageByteData);
            if (isAdLoaded)
                UnityEngine.Object.Destroy(backgroundImage.texture);
            backgroundImage.texture = texture;
            backgroundImage.SetNativeSize();
        }

        if (logoImageByteData != null && logoImageByteData.Length > 0)
        {
            texture = new Texture2D(32, 32);
            texture.LoadImage(logoImageByteData);
            if (isAdLoaded)
                UnityEngine.Object.Destroy(logoImage.texture);
            logoImage.texture = texture;
        }

        canvasObject.gameObject.SetActive(isShowAds);
        isAdLoaded = true;
    }
    
    public void createNativeAdInstallButton(float posx, float posy)
    {
        // Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GooglePlugin.pluginObject.Call("createNativeAdInstallButton", posx, posy);
        }
#endif
    }


	public void setNativeAdInstallButtonPosition(float posx, float posy)
	{
		// Android

#if UNITY_ANDROID || UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GooglePlugin.pluginObject.Call("setNativeAdInstallButtonPosition", posx, posy);
        }
#endif
	}

    public void ActionButtonOnClick()
    {
        GooglePlugin.pluginObject.Call("NativeAdsActionButtonOnClick");
    }

    public void RefreshAd()
    {
        GooglePlugin.pluginObject.Call("RefreshNativeAd");
    }

    public void onPopulateAppInstallAdLoaded()
    {
        LoadAdContent();
        if (onPopulateAppInstallAdLoadedEvent != null)
            onPopulateAppInstallAdLoadedEvent();
    }
    public void onPopulateContentAdLoaded()
    {
        LoadAdContent();
        if (onPopulateContentAdLoadedEvent != null)
            onPopulateContentAdLoadedEvent();
    }
}
