// Stand-in for Prime31's Google Play billing and AdMob plugins. Billing answers unpaid: a purchase fails unless
// a test's own call put the product in GoogleIAB.paid; GoogleIAB.owned holds what the user owns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString () => "purchase " + productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public string price = "unknown (no store here)";

		public override string ToString () => "sku " + productId;
	}

	public static class GoogleIABManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}

	public static class GoogleIAB
	{
		public static readonly HashSet<string> paid = new HashSet<string> ();
		public static readonly HashSet<string> owned = new HashSet<string> ();

		public static void init (string publicKey)
		{
			// This stub only logs and fires no event, whereas the Prime31 plugin reports init
			// through billingSupportedEvent or billingNotSupportedEvent.
			Debug.Log ("[billing] init");
		}

		public static void queryInventory (string[] skus)
		{
			Debug.Log ("[billing] inventory asked for " + string.Join (", ", skus));
			var purchases = owned.Select (id => new GooglePurchase { productId = id }).ToList ();
			GoogleIABManager.queryInventorySucceededEvent?.Invoke (purchases, skus.Select (id => new GoogleSkuInfo { productId = id }).ToList ());
		}

		/// <summary>
		/// This stub answers at once, inside the call, from the paid set; in the plugin, a purchase
		/// completes later through the store's own purchase flow.
		/// </summary>
		public static void purchaseProduct (string sku)
		{
			Debug.Log ("[billing] purchase of " + sku + (paid.Contains (sku) ? ": paid" : ": not paid"));
			if (paid.Contains (sku) && owned.Add (sku))
				GoogleIABManager.purchaseSucceededEvent?.Invoke (new GooglePurchase { productId = sku });
			else
				GoogleIABManager.purchaseFailedEvent?.Invoke (paid.Contains (sku) ? sku + " is owned already" : "purchase not paid", 1);
		}

		public static void consumeProduct (string sku)
		{
			Debug.Log ("[billing] consume " + sku);
			if (owned.Remove (sku))
				GoogleIABManager.consumePurchaseSucceededEvent?.Invoke (new GooglePurchase { productId = sku });
			else
				GoogleIABManager.consumePurchaseFailedEvent?.Invoke (sku + " is not owned");
		}
	}

	public static class Utils
	{
		public static void logObject (object obj)
		{
			Debug.Log (obj is IEnumerable list ? "[" + string.Join (", ", list.Cast<object> ()) + "]" : obj);
		}
	}

	public static class AdMobAndroid
	{
		public static bool interstitialLoaded;

		public static void requestInterstital (string adUnitId)
		{
			interstitialLoaded = true;
			Debug.Log ("[AdMob] interstitial loaded");
		}

		public static bool isInterstitalReady () => interstitialLoaded;

		public static void displayInterstital ()
		{
			interstitialLoaded = false;
			Debug.Log ("[AdMob] interstitial shown");
		}
	}
}
