/*
 * Builds the objects the scripts look up by name. Each AddComponent on an active object runs that
 * component's Awake and OnEnable at once, and the closing frame runs Start on every behaviour
 * awoken by then. The native ad canvas is kept in a static property so that Child can parent the
 * ad's parts to it and tests can reach it.
 */
using UnityEngine;
using UnityEngine.UI;

// The scene the scripts expect, loaded as the Unity player loads it; the tests load this same scene.
public static class Scene
{
    public static GameObject NativeAdCanvas { get; private set; }

    public static void Load()
    {
        new GameObject("GooglePlugin").AddComponent<GooglePlugin>();

        // Inspector fields are set before Awake, as scene loading does.
        var iapObject = new GameObject("IAPPlugin");
        // Inactive, so AddComponent below holds back Awake until SetActive(true), after the lists
        // are filled.
        iapObject.SetActive(false);
        var iap = iapObject.AddComponent<IAPPlugin>();
        iap.Base64Key = "YOUR_BASE64_KEY";
        iap.CategoryName = new List<string> { "Coins", "RemoveAds" };
        // The four lists are read by index: coins_pack is Coins, Consumable, 100 and remove_ads is
        // RemoveAds, NonConsumable, 1.
        iap.skuList = new List<string> { "coins_pack", "remove_ads" };
        iap.purchaseType = new List<IAPPlugin.PurchaseTypeEnum> { IAPPlugin.PurchaseTypeEnum.Consumable, IAPPlugin.PurchaseTypeEnum.NonConsumable };
        iap.amount = new List<float> { 100f, 1f };
        iapObject.SetActive(true);

        new GameObject("GooglePlayCenterWrapper").AddComponent<GooglePlayCenterWrapper>();
        new GameObject("NotificationReceiver").AddComponent<NotificationReceiver>();

        NativeAdCanvas = new GameObject("NativeAdCanvas");
        NativeAdCanvas.SetActive(false);
        Child("BackgroundImage").AddComponent<RawImage>();
        Child("ImageLogo").AddComponent<RawImage>();
        var button = Child("NativeAdsInstallButton");
        var buttonText = new GameObject("Text");
        buttonText.transform.SetParent(button.transform);
        buttonText.AddComponent<Text>();
        foreach (var textName in new[] { "BodyText", "HeadlineText", "PriceText", "StoreText" })
            Child(textName).AddComponent<Text>();
        Child("StarRatingFilledObject").AddComponent<Image>();
        NativeAds.Instance().SetCanvasObject(NativeAdCanvas);

        MonoBehaviour.RunFrame();
    }

    /// <summary>
    /// Needs NativeAdCanvas to be set already.
    /// </summary>
    static GameObject Child(string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(NativeAdCanvas.transform);
        return child;
    }
}
