/*
 * Connects the game to Google Play billing through the Prime31 plugin and turns purchases into
 * saved PlayerPrefs flags or coin grants. Start initializes billing, subscribes the handlers and
 * queries the inventory of the three products, so items already owned are re-applied on each
 * launch. Coin purchases are consumed first, and coins are granted only in the consume callback
 * through GameConfig.mee.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class AndroidInApps : MonoBehaviour
{
		public static AndroidInApps obj;
		void Start ()
		{
		// Each new instance overwrites the static reference.
		obj = this;
		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
			GoogleIAB.init( key );
			// Handlers are subscribed before the inventory query is sent so its result callback is
			// received.
			GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
			GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
			var productIdentifiers = new string[] {
			"com.sweet.bubble.smash.noads",
			"com.sweet.bubble.smash.1000coins",
			"com.sweet.bubble.smash.unlocklevelsandmodes"
			};
			GoogleIAB.queryInventory(productIdentifiers);
		}

		void purchaseSucceededEvent (GooglePurchase purchase)
		{
				// GameConfig stops ads only while "noadsbuy" is not exactly "false", so storing
				// "true" turns them off.
				if (purchase.productId == "com.sweet.bubble.smash.noads") {
						PlayerPrefs.SetString ("noadsbuy", "true");
						PlayerPrefs.Save ();
						Application.LoadLevel ("map");
				}
				if (purchase.productId == "com.sweet.bubble.smash.1000coins") {
						// Consuming instead of granting here lets the coin item be bought again;
						// the 1000 coins are added in consumePurchaseSucceededEvent.
						GoogleIAB.consumeProduct (purchase.productId);
				}
				if (purchase.productId == "com.sweet.bubble.smash.unlocklevelsandmodes") {
						PlayerPrefs.SetInt ("unlockmodes", 4);
						PlayerPrefs.SetString ("unlocklevels", "true");
						PlayerPrefs.Save ();
						Application.LoadLevel ("map");
				}
		
		}

		void purchaseFailedEvent (string error, int errorCode)
		{
		// After a failed purchase the inventory is queried again, so anything already owned is
		// re-applied through queryInventorySucceededEvent.
		var productIdentifiers = new string[] {
			"com.sweet.bubble.smash.noads",
			"com.sweet.bubble.smash.1000coins",
			"com.sweet.bubble.smash.unlocklevelsandmodes"
			};
		GoogleIAB.queryInventory(productIdentifiers);
		}
		   
		void queryInventoryFailedEvent (string error)
		{
		}

		void consumePurchaseSucceededEvent (GooglePurchase purchase)
		{
				if (purchase.productId == "com.sweet.bubble.smash.1000coins") {
						GameConfig.mee.AddCoinsForuserbuy ();
				}
		}
	
		void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{	
			Debug.Log((String.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count)));
			Utils.logObject(purchases);
			Utils.logObject(skus);

			// Unlike purchaseSucceededEvent, no scene is loaded here, so the startup query does
			// not switch scenes; an unconsumed coin purchase found here is consumed, which then
			// grants its coins.
			foreach (var purchase in purchases){
				if (purchase.productId == "com.sweet.bubble.smash.noads") {
						PlayerPrefs.SetString ("noadsbuy", "true");
						PlayerPrefs.Save ();
				}
				if (purchase.productId == "com.sweet.bubble.smash.1000coins") {
						GoogleIAB.consumeProduct (purchase.productId);
				}
				if (purchase.productId == "com.sweet.bubble.smash.unlocklevelsandmodes") {
						PlayerPrefs.SetInt ("unlockmodes", 4);
						PlayerPrefs.SetString ("unlocklevels", "true");
						PlayerPrefs.Save ();
				}
			}
		}
}
