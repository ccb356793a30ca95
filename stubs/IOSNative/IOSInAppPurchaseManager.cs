// Stands in for iOS Native's StoreKit client: a store holding the products the game registers
// (with no local prices, so the game shows its configured ones). Every purchase ends unpaid, as
// cancelled by the user, unless a test has approved it with ApprovePurchase.
using System;
using System.Collections.Generic;

public class ISN_Singleton<T> where T : class, new()
{
    static T _instance;
    public static T instance { get { return _instance ?? (_instance = new T()); } }
}

public class ISN_Error
{
    public int Code { get; private set; }
    public string Description { get; private set; }

    public ISN_Error(int code, string description)
    {
        Code = code;
        Description = description;
    }
}

public class ISN_Result
{
    public ISN_Error Error { get; protected set; }
    public bool IsSucceeded { get { return Error == null; } }

    public ISN_Result(ISN_Error error = null)
    {
        Error = error;
    }
}

public enum IOSTransactionErrorCode
{
    SKErrorClientInvalid = 1,
    SKErrorPaymentCanceled = 2,
    SKErrorNone = 6
}

public enum InAppPurchaseState
{
    Purchased,
    Restored,
    Deferred,
    Failed
}

public class IOSStoreKitResult : ISN_Result
{
    public string ProductIdentifier = string.Empty;
    public InAppPurchaseState State;
    public string TransactionIdentifier = string.Empty;
    public string Receipt = string.Empty;
    public IOSTransactionErrorCode TransactionErrorCode = IOSTransactionErrorCode.SKErrorNone;

    public IOSStoreKitResult(string product_id, ISN_Error error = null) : base(error)
    {
        ProductIdentifier = product_id;
    }
}

public class IOSProductTemplate
{
    public string Id = string.Empty;
    public string LocalizedPrice = string.Empty;
    public string CurrencyCode = string.Empty;
}

public class IOSInAppPurchaseManager
{
    public static event Action<ISN_Result> OnStoreKitInitComplete;
    public static event Action<IOSStoreKitResult> OnTransactionComplete;

    static readonly List<string> approved = new List<string>();

    /// <summary>A test's own call: the next purchase of this product is paid.</summary>
    public static void ApprovePurchase(string product_id)
    {
        approved.Add(product_id);
    }

    public List<IOSProductTemplate> Products = new List<IOSProductTemplate>();
    readonly List<string> ids = new List<string>();
    bool loaded;
    int transactions;

    public void AddProductId(string id)
    {
        if (!ids.Contains(id))
            ids.Add(id);
    }

    public void LoadStore()
    {
        NativeBridge.Answer(delegate {
            Products.Clear();
            foreach (var id in ids)
                Products.Add(new IOSProductTemplate { Id = id });
            loaded = true;
            if (OnStoreKitInitComplete != null)
                OnStoreKitInitComplete(new ISN_Result());
        });
    }

    public IOSProductTemplate GetProductById(string id)
    {
        return Products.Find(p => p.Id == id);
    }

    public void BuyProduct(string id)
    {
        NativeBridge.Answer(delegate {
            IOSStoreKitResult res;
            if (!loaded)
            {
                res = new IOSStoreKitResult(id, new ISN_Error((int)IOSTransactionErrorCode.SKErrorClientInvalid, "Store is not loaded"));
                res.State = InAppPurchaseState.Failed;
                res.TransactionErrorCode = IOSTransactionErrorCode.SKErrorClientInvalid;
            }
            else if (!approved.Remove(id))
            {
                res = new IOSStoreKitResult(id, new ISN_Error((int)IOSTransactionErrorCode.SKErrorPaymentCanceled, "Cannot connect to iTunes Store"));
                res.State = InAppPurchaseState.Failed;
                res.TransactionErrorCode = IOSTransactionErrorCode.SKErrorPaymentCanceled;
            }
            else
            {
                res = new IOSStoreKitResult(id);
                res.State = InAppPurchaseState.Purchased;
                res.TransactionIdentifier = (1000000000 + ++transactions).ToString();
                res.Receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(
                    "{\"product_id\":\"" + id + "\",\"transaction_id\":\"" + res.TransactionIdentifier + "\"}"));
            }
            if (OnTransactionComplete != null)
                OnTransactionComplete(res);
        });
    }
}
