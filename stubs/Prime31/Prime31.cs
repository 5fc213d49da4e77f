// Stand-in for Prime31's GooglePurchase, GoogleSkuInfo and Utils.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public string orderId;
		// The store's purchase data and its signature, sent for verification.
		public string originalJson;
		public string signature;

		public override string ToString()
		{
			return string.Format("<GooglePurchase> productId: {0}, orderId: {1}, originalJson: {2}, signature: {3}", productId, orderId, originalJson, signature);
		}
	}

	public class GoogleSkuInfo
	{
	}

	public static class Utils
	{
		// Logs the object; a list is logged one element a line.
		public static void logObject(object obj)
		{
			if (obj is IEnumerable list && !(obj is string)) {
				List<string> lines = new List<string>();
				foreach (object o in list)
					lines.Add(o == null ? "null" : o.ToString());
				Debug.Log(obj.GetType().Name + " [" + lines.Count + "]\n" + string.Join("\n", lines));
			}
			else
				Debug.Log(obj);
		}
	}
}
