/*
 * Wraps an Android in-app billing Java singleton. Awake keeps one persistent instance, creates the
 * Java object, registers "IAPPlugin" as the callback name, initialises billing with Base64Key and
 * registers inspector-configured products. Static methods forward inventory, purchase and restore
 * requests, returning early in the editor. The Java side reports results through
 * PurchaseSuccessfullEvent and RestoreSuccessfullEvent, which look the SKU up in the parallel
 * lists and raise static events with category, SKU and amount.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class IAPPlugin: MonoBehaviour
{
	AndroidJavaClass pluginClass;
	static AndroidJavaObject pluginObject;

	public static event Action<string,string,float> onPurchaseSuccessfullEvent;
	public static event Action<string,string,float> onRestorePurchasesEvent;

	public static IAPPlugin instance;

	public static bool isInitialized = false;

	public string Base64Key = string.Empty;
	/// <summary>
	/// CategoryName, skuList, purchaseType and amount are parallel lists read at the same index;
	/// purchaseType needs at least skuList's count, and matched rows need CategoryName and amount
	/// entries, or indexing throws ArgumentOutOfRangeException.
	/// </summary>
	public List<string> CategoryName = new List<string>();
	public List<string> skuList = new List<string>();
	public List<PurchaseTypeEnum> purchaseType = new List<PurchaseTypeEnum>();
	public List<float> amount = new List<float>();

	void Awake() {
		// The first object to wake becomes instance; Destroy takes effect after the frame, so a
		// duplicate still runs the rest of Awake.
		if (instance == null) {
			instance = this;
		}
		else if(instance != this) {
			Destroy(gameObject);
		}
	
		DontDestroyOnLoad(gameObject);

		// Off Android pluginObject stays null.
		if (Application.platform == RuntimePlatform.Android) {
			pluginClass = new AndroidJavaClass ("com.google.inapp.AndroidInAppBilling");
			pluginObject = pluginClass.CallStatic<AndroidJavaObject>("getInstance");

			pluginObject.Call("SetUnityCallbackListener","IAPPlugin");
			// Billing is initialised before AddProduct registers products, using the key set in
			// the inspector.
			pluginObject.Call ("initInApp",Base64Key);

			isDebugEnabled (true);
			AddProduct ();
		}
	}

	void Start ()
	{

	}

	public static IAPPlugin GetInstance() {
		return instance;
	}

	static bool IsEditor() {
		return Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor;
	}

	public static void SetCallbackListener(string callbackName) {
		if(IsEditor())
			return;
		pluginObject.Call ("SetUnityCallbackListener",callbackName);
	}

	/// <summary>
	/// Redirects callbacks to another GameObject name, then requests existing purchases so the
	/// results reach that object.
	/// </summary>
	public static void SetCallBackWithRestore(string callbackName) {
	
		if (IsEditor()) {
			return;
		}

		SetCallbackListener (callbackName);
		RestorePurchases();
		
	}

	//Client -------------------------------------------------------------------
	public void AddProduct() {
		if (IsEditor())
			return;
		for (int i = 0; i < skuList.Count; i++) {
			// Products typed None are skipped; the type is sent lowercased, e.g. NonConsumable
			// becomes "nonconsumable".
			if (purchaseType[i] != PurchaseTypeEnum.None && purchaseType[i].ToString().Trim() != string.Empty) {
				pluginObject.Call ("AddProduct",skuList[i],purchaseType[i].ToString().ToLower());
			}
		}
	}

	public static void QueryInventory() {
		if(IsEditor())
			return;
		pluginObject.Call("QueryInventory");
	}

	public static void BuyProduct (string skuId) {
		Debug.Log ("Buying " + skuId);
		if(IsEditor())
			return;
		pluginObject.Call ("LaunchPurchase",skuId);
	}

	public static void RestorePurchases() {
		if(IsEditor())
			return;
		Debug.Log ("Restoring Purchase "+(pluginObject==null));
		pluginObject.Call ("getPurchases");
	}

	public static void isDebugEnabled(bool isEnabled) {
		if(IsEditor())
			return;	
		pluginObject.Call ("isDebugEnabled",isEnabled);
	}

	//Updates the Unity GameObject From Within Java.
	public void PurchaseSuccessfullEvent(string skuId) {
		Debug.Log ("*** Unity *** IAPPlugin  *** PurchaseSuccessfullEvent " + skuId);
		if (onPurchaseSuccessfullEvent != null) {
			string category = string.Empty;
			float value = 0f;
			// Both sides are trimmed before comparing; an unknown SKU leaves category empty and
			// value 0, and the event is still raised.
			for (int i = 0; i < skuList.Count; i++) {
				if (skuId.Trim().Equals(skuList[i].Trim())) {
					category = CategoryName[i].Trim();
					value = amount[i];
					break;
				}
			}
			if (onPurchaseSuccessfullEvent != null) {
				onPurchaseSuccessfullEvent (category,skuId,value);
			}
		}
	}

	public void RestoreSuccessfullEvent(string skuId) {
		Debug.Log ("*** Unity *** IAPPlugin  *** RestoreSuccessfullEvent " + skuId);
		if (onRestorePurchasesEvent != null) {
			string category = string.Empty;
			float value = 0f;
			// Same lookup as for purchases, so restored items report the same category and amount.
			for (int i = 0; i < skuList.Count; i++) {
				if (skuId.Trim().Equals(skuList[i].Trim())) {
					category = CategoryName[i].Trim();
					value = amount[i];
					break;
				}
			}
			if (onRestorePurchasesEvent != null) {
				onRestorePurchasesEvent (category,skuId,value);
			}
		}
	}



	public enum PurchaseTypeEnum {
		Consumable,
		NonConsumable,
		None
	};

}
