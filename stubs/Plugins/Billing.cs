// Stand-in for the Google Play billing plugin (AndroidInAppPurchaseManager, BillingResult). No
// payment is made here: setup and product retrieval succeed, every purchase answers unpaid and the
// inventory owns nothing. Only a test's own call to MarkPaid makes a product paid.
using System;
using System.Collections.Generic;

public class BillingPurchase
{
    public string SKU;
}

public class BillingResult
{
    public bool IsSuccess;
    public BillingPurchase Purchase;
}

public class BillingInventory
{
    internal readonly HashSet<string> owned = new HashSet<string>();

    public bool IsProductPurchased(string sku) { return owned.Contains(sku); }
}

public class AndroidInAppPurchaseManager
{
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;

    public static AndroidInAppPurchaseManager Client { get; private set; } = new AndroidInAppPurchaseManager();

    public readonly BillingInventory Inventory = new BillingInventory();

    /// <summary>Every product asked for, in order.</summary>
    public readonly List<string> Requested = new List<string>();

    internal static void Reset()
    {
        ActionProductPurchased = null;
        ActionBillingSetupFinished = null;
        ActionRetrieveProducsFinished = null;
        Client = new AndroidInAppPurchaseManager();
    }

    public void Connect() { ActionBillingSetupFinished?.Invoke(new BillingResult { IsSuccess = true }); }

    public void RetrieveProducDetails() { ActionRetrieveProducsFinished?.Invoke(new BillingResult { IsSuccess = true }); }

    public void Purchase(string sku)
    {
        Requested.Add(sku);
        ActionProductPurchased?.Invoke(new BillingResult { IsSuccess = Inventory.IsProductPurchased(sku), Purchase = new BillingPurchase { SKU = sku } });
    }

    /// <summary>For tests only: the store has been paid for this product.</summary>
    public void MarkPaid(string sku) { Inventory.owned.Add(sku); }
}
