// Stand-in for Prime31's GoogleIAB (Google Play billing calls): it charges nothing, so every purchase is answered as not paid unless a test sets purchaseHook.
using System;
using System.Collections.Generic;
using Prime31;

public static class GoogleIAB
{
	// Tests only: given a product id, return the purchase the store would make, or null for not paid. Left null (the default), every purchase fails.
	internal static Func<string, GooglePurchase> purchaseHook;

	static string s_key;
	static bool s_autoVerify;
	// Bought and not yet consumed.
	static readonly List<GooglePurchase> s_owned = new List<GooglePurchase>();

	public static void init(string publicKey)
	{
		s_key = publicKey;
		GoogleIABManager.RaiseBillingSupported();
	}

	public static void setAutoVerifySignatures(bool shouldVerify)
	{
		s_autoVerify = shouldVerify;
	}

	// Answers with the owned purchases (none unless a test bought one) and no product details.
	public static void queryInventory(string[] skus)
	{
		if (s_key == null) {
			GoogleIABManager.RaiseQueryInventoryFailed("Billing service is not initialized");
			return;
		}
		GoogleIABManager.RaiseQueryInventorySucceeded(new List<GooglePurchase>(s_owned), new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku)
	{
		GooglePurchase p = purchaseHook == null ? null : purchaseHook(sku);
		if (p == null) {
			GoogleIABManager.RaisePurchaseFailed("Purchase of " + sku + " not paid (response: 1:User Canceled)");
			return;
		}
		s_owned.Add(p);
		if (s_autoVerify)
			GoogleIABManager.RaisePurchaseCompleteAwaitingVerification(p.originalJson, p.signature);
		GoogleIABManager.RaisePurchaseSucceeded(p);
	}

	public static void consumeProduct(string sku)
	{
		GooglePurchase p = s_owned.Find(x => x.productId == sku);
		if (p == null) {
			GoogleIABManager.RaiseConsumePurchaseFailed("Item not owned: " + sku + " (response: 8:Item not owned)");
			return;
		}
		s_owned.Remove(p);
		GoogleIABManager.RaiseConsumePurchaseSucceeded(p);
	}
}
