/*
 * Drives Google Play billing: it initialises the store, queries the inventory and consumes each
 * purchase before rewarding it. Start subscribes handlers to the billing events and requests the
 * SKUs listed on OBMENOInApps. A purchase is consumed at once, and only a successful consume
 * passes it on to OBMENOInApps.purchaseSucessEvent for the reward, so every product is handled as
 * a consumable.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class OBMENOInAppManager : MonoBehaviour {

    /// <summary>
    /// Holds the last SKU list returned by a successful inventory query, and is null until one
    /// arrives.
    /// </summary>
    public static List<GoogleSkuInfo> storeProducts;

    void Start () {
        // When no key is set, init is skipped, but the handlers are still attached and the
        // inventory query is still sent.
        if (!string.IsNullOrEmpty(OBMENOInApps.Instance.key))
        {
            GoogleIAB.init(OBMENOInApps.Instance.key);
        }

        // places to Listen for events. The events will fire after a "product/purchase" request are successful
        GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

        GoogleIAB.queryInventory(OBMENOInApps.Instance.allSkus); // to re response the products items to .      

        print("InApp initialize the store");
    }
    void billingSupportedEvent()
    {
        Debug.Log("InApp billingSupportedEvent");
    }

    void billingNotSupportedEvent(string error)
    {
        Debug.Log("InApp billingNotSupportedEvent: " + error);
    }

    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("InApp purchased Item=" + purchase.productId);
        GoogleIAB.consumeProduct(purchase.productId);
    }

    void purchaseFailedEvent(string error, int response)
    {
        Debug.Log("purchaseFailedEvent: " + error + ", response: " + response);
        // Querying again lets a product already owned on the account be found and consumed by the
        // inventory handler.
        GoogleIAB.queryInventory(OBMENOInApps.Instance.allSkus);
    }

    void queryInventoryFailedEvent(string error)
    {
    }
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {

        storeProducts = skus;

        Debug.Log(string.Format("queryInventorySucceededEvent.=="));
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);

        // Each owned item is consumed here, and its reward then comes through
        // consumePurchaseSucceededEvent, the same way as for a fresh purchase.
        foreach (GooglePurchase se in purchases)
        {
            Debug.Log("InApp found owned Item Warning..###" + se.productId);
            GoogleIAB.consumeProduct(se.productId);
        }

        foreach (GoogleSkuInfo se in skus)
        {
            Debug.Log("InApp found items and price =" + se.price);
        }
    }

    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("consumePurchaseSucceededEvent: " + purchase.productId);
        OBMENOInApps.Instance.purchaseSucessEvent(purchase);
    }

    void consumePurchaseFailedEvent(string error)
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }
}
