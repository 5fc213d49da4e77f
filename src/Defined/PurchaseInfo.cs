// Defined.PurchaseInfo: a store purchase sent to the game server for verification.
namespace Defined
{
	[System.Serializable]
	public class PurchaseInfo
	{
		public string packageName;
		public string orderId;
		public string productId;
		public string developerPayload;
		public string type;
		public long purchaseTime;
		public int purchaseState;
		public string purchaseToken;
		public string signature;
		public string originalJson;
	}
}
