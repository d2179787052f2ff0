// Stand-in for Prime31's Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils). There is no store here: it answers unpaid. A purchase raises
// purchaseFailedEvent; an inventory query raises queryInventorySucceededEvent with no purchases. Only a
// test's own call to GoogleIAB.setBoughtForTests marks a product bought. Answers come on the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using Stubs;
using UnityEngine;

public class GooglePurchase
{
    public string productId;
    public override string ToString() { return "purchase " + productId; }
}

public class GoogleSkuInfo
{
    public string productId;
    public override string ToString() { return "sku " + productId; }
}

public class GoogleIABManager
{
    public static event Action<GooglePurchase, int> purchaseSucceededEvent;
    public static event Action<string, int> purchaseFailedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;

    internal static void Answer(string productId, bool paid)
    {
        if (paid) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = productId }, 0); }
        else if (purchaseFailedEvent != null) purchaseFailedEvent("not paid: " + productId, 0);
    }

    internal static void Inventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus);
    }

    internal static void Clear()
    {
        purchaseSucceededEvent = null;
        purchaseFailedEvent = null;
        queryInventorySucceededEvent = null;
        queryInventoryFailedEvent = null;
    }
}

public static class GoogleIAB
{
    static readonly List<string> bought = new List<string>();

    /// <summary>
    /// This stub only logs and ignores the key, while the plug-in's init binds the Play billing
    /// service.
    /// </summary>
    public static void init(string publicKey) { Debug.Log("[billing] init"); }

    public static void queryInventory(string[] skus)
    {
        Debug.Log("[billing] inventory asked for " + skus.Length + " products");
        List<GooglePurchase> purchases = new List<GooglePurchase>();
        List<GoogleSkuInfo> info = new List<GoogleSkuInfo>();
        foreach (string sku in skus)
        {
            // Each sku comes back with only its productId, while the plug-in's GoogleSkuInfo also
            // carries the store's title, price and description.
            info.Add(new GoogleSkuInfo { productId = sku });
            if (bought.Contains(sku)) purchases.Add(new GooglePurchase { productId = sku });
        }
        Runner.Later(() => GoogleIABManager.Inventory(purchases, info));
    }

    public static void purchaseProduct(string sku, string developerPayload)
    {
        bool paid = bought.Contains(sku);
        Debug.Log("[billing] purchase of " + sku + (paid ? ": paid" : ": unpaid"));
        Runner.Later(() => GoogleIABManager.Answer(sku, paid));
    }

    // For tests only: the store account owns this product from now on.
    public static void setBoughtForTests(string sku) { bought.Add(sku); }

    internal static void reset()
    {
        bought.Clear();
        GoogleIABManager.Clear();
    }
}

namespace Prime31
{
    public static class Utils
    {
        public static void logObject(object obj)
        {
            IEnumerable items = obj as IEnumerable;
            if (items == null) { Debug.Log(obj); return; }
            List<string> texts = new List<string>();
            foreach (object item in items) texts.Add(item.ToString());
            Debug.Log("[" + string.Join(", ", texts) + "]");
        }
    }
}
