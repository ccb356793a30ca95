// Stands in for Android Native's Google Play billing client: a store holding the products the game
// registers (priced in the account's currency, USD, with no local prices, so the game shows its
// configured ones). Every purchase ends
// unpaid, as cancelled by the user, unless a test has approved it with ApprovePurchase.
using System;
using System.Collections.Generic;

public static class BillingResponce
{
    public const int OK = 0;
    public const int USER_CANCELED = 1;
    public const int SERVICE_UNAVAILABLE = 2;
    public const int ERROR = 6;
    public const int ITEM_ALREADY_OWNED = 7;
    public const int ITEM_NOT_OWNED = 8;
}

public class BillingResult
{
    public int response { get; private set; }
    public string message { get; private set; }
    public GooglePurchaseTemplate purchase { get; private set; }
    public bool isSuccess { get { return response == BillingResponce.OK; } }

    public BillingResult(int response, string message, GooglePurchaseTemplate purchase = null)
    {
        this.response = response;
        this.message = message;
        this.purchase = purchase;
    }
}

public class GoogleProductTemplate
{
    public string SKU = string.Empty;
    public string LocalizedPrice = string.Empty;
    public string PriceCurrencyCode = string.Empty;
}

public class GooglePurchaseTemplate
{
    public string SKU = string.Empty;
    public string orderId = string.Empty;
    public string developerPayload = string.Empty;
    public string signature = string.Empty;
    public string originalJson = string.Empty;
}

public class AndroidInventory
{
    public List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
    public List<GooglePurchaseTemplate> Purchases = new List<GooglePurchaseTemplate>();

    public GoogleProductTemplate GetProductDetails(string sku)
    {
        return Products.Find(p => p.SKU == sku);
    }
}

public class AndroidInAppPurchaseManager
{
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;

    static AndroidInAppPurchaseManager client;
    public static AndroidInAppPurchaseManager Client
    {
        get { return client ?? (client = new AndroidInAppPurchaseManager()); }
    }

    static readonly List<string> approved = new List<string>();

    /// <summary>A test's own call: the next purchase of this SKU is paid.</summary>
    public static void ApprovePurchase(string sku)
    {
        approved.Add(sku);
    }

    public AndroidInventory Inventory = new AndroidInventory();
    readonly List<string> skus = new List<string>();
    bool connected;
    int orders;

    public void AddProduct(string sku)
    {
        if (!skus.Contains(sku))
            skus.Add(sku);
    }

    public void Connect()
    {
        // Setup always succeeds here, unlike a real Play billing client, which can fail setup, for
        // example without the Play Store.
        NativeBridge.Answer(delegate {
            connected = true;
            Raise(ActionBillingSetupFinished, new BillingResult(BillingResponce.OK, "Setup successful."));
        });
    }

    public void RetrieveProducDetails()
    {
        NativeBridge.Answer(delegate {
            if (!connected)
            {
                Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResponce.SERVICE_UNAVAILABLE, "Billing service is not connected"));
                return;
            }
            Inventory.Products.Clear();
            foreach (var sku in skus)
                Inventory.Products.Add(new GoogleProductTemplate { SKU = sku, PriceCurrencyCode = "USD" });
            Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResponce.OK, "Inventory refresh done."));
        });
    }

    public void Purchase(string sku, string payload)
    {
        NativeBridge.Answer(delegate {
            var p = new GooglePurchaseTemplate { SKU = sku, developerPayload = payload };
            if (!connected)
            {
                Raise(ActionProductPurchased, new BillingResult(BillingResponce.SERVICE_UNAVAILABLE, "Billing service is not connected", p));
                return;
            }
            if (!approved.Remove(sku))
            {
                Raise(ActionProductPurchased, new BillingResult(BillingResponce.USER_CANCELED, "User canceled.", p));
                return;
            }
            p.orderId = "GPA.0000-0000-0000-" + (++orders).ToString("00000");
            p.originalJson = "{\"orderId\":\"" + p.orderId + "\",\"productId\":\"" + sku + "\",\"purchaseState\":0,\"developerPayload\":\"" + payload + "\"}";
            // The store signs the purchase data (a digest stands in for its key's signature).
            p.signature = Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(p.originalJson)));
            Inventory.Purchases.Add(p);
            Raise(ActionProductPurchased, new BillingResult(BillingResponce.OK, "Success", p));
        });
    }

    public void Consume(string sku)
    {
        NativeBridge.Answer(delegate {
            int i = Inventory.Purchases.FindIndex(p => p.SKU == sku);
            if (i < 0)
            {
                Raise(ActionProductConsumed, new BillingResult(BillingResponce.ITEM_NOT_OWNED, "Item not owned."));
                return;
            }
            var purchase = Inventory.Purchases[i];
            Inventory.Purchases.RemoveAt(i);
            Raise(ActionProductConsumed, new BillingResult(BillingResponce.OK, "Consumed.", purchase));
        });
    }

    static void Raise(Action<BillingResult> handlers, BillingResult res)
    {
        if (handlers != null)
            handlers(res);
    }
}
