using com.unity3d.player;
using UnityEngine;
using Xunit;
using static TestScene;

public class BillingTests
{
    [Fact]
    public void SetUpInitialisesBillingAndAddsEachTypedProduct()
    {
        AssertCalls(StartOutput,
            "AndroidInAppBilling.SetUnityCallbackListener(IAPPlugin)",
            "AndroidInAppBilling.initInApp(YOUR_BASE64_KEY)",
            "AndroidInAppBilling.AddProduct(coins_pack, consumable)",
            "AndroidInAppBilling.AddProduct(remove_ads, nonconsumable)");

        Take();
        var shop = new GameObject("Shop");
        // Inactive, so this IAPPlugin gets no Awake or OnEnable; AddProduct, called directly, must
        // skip the product typed None.
        shop.SetActive(false);
        var iap = shop.AddComponent<IAPPlugin>();
        iap.skuList = new List<string> { "gift" };
        iap.purchaseType = new List<IAPPlugin.PurchaseTypeEnum> { IAPPlugin.PurchaseTypeEnum.None };
        iap.AddProduct();
        // Removed from the scene list so later lookups cannot find a second IAPPlugin; never
        // awoken, it gets no OnDestroy.
        UnityEngine.Object.Destroy(shop);
        Assert.DoesNotContain("AddProduct", Take());
    }

    [Fact]
    public void CallsReachTheStoreWhichAnswersUnpaid()
    {
        var results = 0;
        Action<string, string, float> result = (category, skuId, value) => results++;
        IAPPlugin.onPurchaseSuccessfullEvent += result;
        IAPPlugin.onRestorePurchasesEvent += result;

        // The text "false" reaches Java as the bool False, since SendMessage converts a string to
        // the receiving method's parameter type.
        var output = Send("GooglePlugin", "QueryInventory") + Send("GooglePlugin", "BuyProduct", "coins_pack")
            + Send("GooglePlugin", "RestorePurchases") + Send("GooglePlugin", "isDebugEnabled", "false");
        IAPPlugin.SetCallbackListener("Shop");
        // The expected text below shows it registering the listener, logging the restore, then
        // calling getPurchases, one line after another.
        IAPPlugin.SetCallBackWithRestore("IAPPlugin");
        output += Take();

        AssertCalls(output,
            "AndroidInAppBilling.QueryInventory()",
            "AndroidInAppBilling.LaunchPurchase(coins_pack)",
            "AndroidInAppBilling.getPurchases()",
            "AndroidInAppBilling.isDebugEnabled(False)",
            "AndroidInAppBilling.SetUnityCallbackListener(Shop)",
            "AndroidInAppBilling.SetUnityCallbackListener(IAPPlugin)\nRestoring Purchase False\n[Java] com.google.inapp.AndroidInAppBilling.getPurchases()");
        Assert.Equal(0, results);
    }

    [Fact]
    public void TheEditorReachesNoBillingCall()
    {
        foreach (var editor in new[] { RuntimePlatform.OSXEditor, RuntimePlatform.WindowsEditor })
        {
            // Application.platform is shared by every test, so finally puts Android back even if a
            // call throws.
            Application.platform = editor;
            try
            {
                Send("GooglePlugin", "QueryInventory");
                Send("GooglePlugin", "BuyProduct", "coins_pack");
                Send("GooglePlugin", "RestorePurchases");
                Send("GooglePlugin", "isDebugEnabled", "true");
                IAPPlugin.SetCallbackListener("Shop");
                IAPPlugin.SetCallBackWithRestore("IAPPlugin");
                IAPPlugin.GetInstance().AddProduct();
            }
            finally
            {
                Application.platform = RuntimePlatform.Android;
            }
            // Taken after each platform, so each editor is checked on its own.
            Assert.DoesNotContain("[Java]", Take());
        }
    }

    [Fact]
    public void ResultsFindTheSkusCategoryAndAmount()
    {
        var results = new List<string>();
        Action<string, string, float> purchased = (category, skuId, value) => results.Add("purchase " + category + " " + skuId + " " + value);
        Action<string, string, float> restored = (category, skuId, value) => results.Add("restore " + category + " " + skuId + " " + value);
        IAPPlugin.onPurchaseSuccessfullEvent += purchased;
        IAPPlugin.onRestorePurchasesEvent += restored;

        Take();
        UnityPlayer.UnitySendMessage("IAPPlugin", "PurchaseSuccessfullEvent", "coins_pack");
        UnityPlayer.UnitySendMessage("IAPPlugin", "RestoreSuccessfullEvent", "remove_ads");
        // An unknown SKU still raises the purchase event, with an empty category and amount 0.
        UnityPlayer.UnitySendMessage("IAPPlugin", "PurchaseSuccessfullEvent", "unknown_sku");
        var output = Take();

        Assert.Equal(new[] { "purchase Coins coins_pack 100", "restore RemoveAds remove_ads 1", "purchase  unknown_sku 0" }, results);
        AssertCalls(output,
            "GooglePlugin  *** PurchaseSuccessfullEvent  { SkuId: coins_pack } : { CategoryName: Coins }",
            "GooglePlugin  *** RestorePurchaseSuccessfullEvent  { SkuId: remove_ads } : { CategoryName: RemoveAds }");
    }
}
