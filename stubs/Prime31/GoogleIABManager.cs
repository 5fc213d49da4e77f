// Stand-in for Prime31's GoogleIABManager: raises the billing events from the engine's frame (the next Update), as the plugin does when the store answers.
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	static GoogleIABManager s_instance;
	static readonly List<Action> s_queue = new List<Action>();

	static void Post(Action raise)
	{
		if (s_instance == null) {
			GameObject go = new GameObject("GoogleIABManager");
			s_instance = go.AddComponent<GoogleIABManager>();
			DontDestroyOnLoad(go);
		}
		s_queue.Add(raise);
	}

	void Update()
	{
		Action[] due = s_queue.ToArray();
		s_queue.Clear();
		foreach (Action raise in due)
			raise();
	}

	internal static void RaiseBillingSupported() { Post(() => billingSupportedEvent?.Invoke()); }
	internal static void RaiseQueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { Post(() => queryInventorySucceededEvent?.Invoke(purchases, skus)); }
	internal static void RaiseQueryInventoryFailed(string error) { Post(() => queryInventoryFailedEvent?.Invoke(error)); }
	internal static void RaisePurchaseCompleteAwaitingVerification(string purchaseData, string signature) { Post(() => purchaseCompleteAwaitingVerificationEvent?.Invoke(purchaseData, signature)); }
	internal static void RaisePurchaseSucceeded(GooglePurchase purchase) { Post(() => purchaseSucceededEvent?.Invoke(purchase)); }
	internal static void RaisePurchaseFailed(string error) { Post(() => purchaseFailedEvent?.Invoke(error)); }
	internal static void RaiseConsumePurchaseSucceeded(GooglePurchase purchase) { Post(() => consumePurchaseSucceededEvent?.Invoke(purchase)); }
	internal static void RaiseConsumePurchaseFailed(string error) { Post(() => consumePurchaseFailedEvent?.Invoke(error)); }
}
