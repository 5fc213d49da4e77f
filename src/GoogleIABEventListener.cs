/*
 * Receives the billing plugin's events and carries a purchase from the store to the game server. A
 * completed purchase is first sent, with its signature, to the server for verification. A verified
 * purchase is then stored on Server.instance. A successful consume becomes a server request,
 * chosen by the product's index in GoogleBilling's list. An inventory query consumes every owned
 * purchase, so each leftover purchase is also reported through the consume handler. Handlers are
 * attached only while the component is enabled, and the remaining events only write a debug
 * message.
 */
using UnityEngine;
using Prime31;

public class GoogleIABEventListener : MonoBehaviour
{
    /// <summary>
    /// While false, DebugLog returns at once and shows nothing. When true, each message replaces
    /// the text of the shop's notice label.
    /// </summary>
    bool __DEBUG__ = false;
	UILabel _debug;

	void Awake()
	{
	}
		
    void DebugLog(string msg)
    {
        if (!__DEBUG__) return;
        _debug = FactoryUICommand.instance.ui.shop.notice;
        _debug.text = msg;
    }

	/// <summary>
	/// Each handler is added once per enable and removed in OnDisable. Toggling the component
	/// therefore never leaves duplicate subscriptions that would report one consume to the server
	/// twice, and a disabled listener receives nothing.
	/// </summary>
	void OnEnable()
	{
		// Listen to all events
        GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}


	void OnDisable()
	{
		// Remove all event handlers
        GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}


	void billingSupportedEvent()
	{
		DebugLog( "billingSupportedEvent" );
	}


	void billingNotSupportedEvent( string error )
	{
		DebugLog( "billingNotSupportedEvent: " + error );
	}

	void queryInventorySucceededEvent( System.Collections.Generic.List<GooglePurchase> purchases, System.Collections.Generic.List<GoogleSkuInfo> skus )
	{
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		// 치트키 처럼 재화를 주었을 경우를 대비해서 아이템 구매시 마다 재화 소비를 한다
		foreach (Prime31.GooglePurchase p in purchases)
		{
			// Each call leads to consumePurchaseSucceededEvent below, which sends that purchase's
			// order ID to the server. A purchase whose product ID is not in the region list is
			// still consumed but is never reported.
			GoogleBilling.Consume( p.productId );
		}
										  						
		string text = string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count );
		DebugLog( text );
	}


	void queryInventoryFailedEvent( string error )
	{
		DebugLog( "queryInventoryFailedEvent: " + error );
	}


	/// <summary>
	/// Fired after the store finishes a purchase but before it counts as valid. The raw purchase
	/// data, its signature and the location type as an int go to the server for checking.
	/// </summary>
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
        // google play billing에서는 서버에 영수증 검증을 요청한다.
        FactoryUICommand.instance.RequestPurchaseVerification(purchaseData, signature, (int)Shared.currentLocationType);
		DebugLog( "purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
	}


	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		DebugLog( "purchaseSucceededEvent: " + purchase );
        // Stores the latest verified purchase on Server.instance, and each success overwrites the
        // previous one.
        Server.instance.purchase = purchase;
	}


	void purchaseFailedEvent( string error )
	{
		DebugLog( "purchaseFailedEvent: " + error );
	}

	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		// Maps the product back to its position in the region list. Because both arrays share one
		// order, the same index picks the same reward in every region. Nothing is sent when the
		// product is unknown (-1) or when the order ID is null or empty.
		int index = GoogleBilling.GetIndexID(purchase.productId);
		if (index >= 0 && !string.IsNullOrEmpty(purchase.orderId))
        {
            // 구매 결과를 서버로 전송한다.
            string orderID = purchase.orderId;

            switch (index)
            {
                // 스타터 킷 일때
                case 5:
                    FactoryUICommand.instance.RequestBuyStarterKit(orderID);
                    break;

                // 오일 맥스 일때
                case 6:
                    FactoryUICommand.instance.RequestBuyOilMax10(orderID);
                    break;

                // 프리미엄 일때
                case 7:
                    FactoryUICommand.instance.RequestBuyPremiumService(orderID);
                    break;
                   
                // Indexes 8 to 14 are tank packages. Index 13, the superpershing ID, maps to
                // PACKAGE_TANK_T26E4, and index 14, the t34 ID, maps to PACKAGE_TANK_T34US.
                case 8:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_E100, orderID);
                    break;

                case 9:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_TIGER_007, orderID);
                    break;

                case 10:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_CHIRI, orderID);
                    break;

                case 11:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_LEOPARD, orderID);
                    break;

                case 12:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_M4A3E8_KOREA, orderID);
                    break;

                case 13:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_T26E4, orderID);
                    break;

                case 14:
                    FactoryUICommand.instance.ReqeustBuyTankPackage(Shared.PACKAGE_TANK_T34US, orderID);
                    break;

                // 나머지 10 30 100 500 1000 젬은 공통으로 처리한다
                default:
                    // Only indexes 0 to 4 reach here, since GetIndexID never returns more than 14
                    // with these lists. The code is 130000 plus index plus one, so gem.10 at index
                    // 0 gives 130001 and gem.1000 at index 4 gives 130005.
                    int itemCode = 130000 + index + 1;
                    FactoryUICommand.instance.RequesBuyItemToServer(itemCode, orderID);
                    break;
            }

            Debug.Log("PURCHASE index:" + index);
		    DebugLog( "consumePurchaseSucceededEvent: " + purchase );
        }
	}


	void consumePurchaseFailedEvent( string error )
	{
		DebugLog( "consumePurchaseFailedEvent: " + error );
	}
}
