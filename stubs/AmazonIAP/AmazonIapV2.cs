// Stands in for the Amazon In-App Purchasing plugin (com.amazon.device.iap.cpt): a local Amazon
// user, a catalogue that has no product of its own (the game then shows its configured prices),
// and every purchase FAILED, i.e. unpaid, unless a test has approved it with ApprovePurchase.
using System;
using System.Collections.Generic;

namespace com.amazon.device.iap.cpt
{
    public delegate void GetUserDataResponseDelegate(GetUserDataResponse response);
    public delegate void GetProductDataResponseDelegate(GetProductDataResponse response);
    public delegate void PurchaseResponseDelegate(PurchaseResponse response);

    public class RequestOutput
    {
        public string RequestId;
    }

    public class SkuInput
    {
        public string Sku;
    }

    public class SkusInput
    {
        public List<string> Skus = new List<string>();
    }

    public class AmazonUserData
    {
        public string UserId;
        public string Marketplace;
    }

    public class ProductData
    {
        public string Price;
    }

    public class PurchaseReceipt
    {
        public string ReceiptId;
        public string Sku;
    }

    public class GetUserDataResponse
    {
        public string RequestId;
        public string Status;
        public AmazonUserData AmazonUserData;
    }

    public class GetProductDataResponse
    {
        public string RequestId;
        public string Status;
        public Dictionary<string, ProductData> ProductDataMap = new Dictionary<string, ProductData>();
    }

    public class PurchaseResponse
    {
        public string RequestId;
        public string Status;
        public AmazonUserData AmazonUserData;
        public PurchaseReceipt PurchaseReceipt;
    }

    public interface IAmazonIapV2
    {
        void AddGetUserDataResponseListener(GetUserDataResponseDelegate listener);
        void AddGetProductDataResponseListener(GetProductDataResponseDelegate listener);
        void AddPurchaseResponseListener(PurchaseResponseDelegate listener);
        RequestOutput GetUserData();
        RequestOutput GetProductData(SkusInput input);
        RequestOutput Purchase(SkuInput input);
    }

    public class AmazonIapV2Impl : IAmazonIapV2
    {
        static AmazonIapV2Impl instance;
        public static IAmazonIapV2 Instance { get { return instance ?? (instance = new AmazonIapV2Impl()); } }

        static readonly List<string> approved = new List<string>();

        /// <summary>A test's own call: the next purchase of this SKU is paid.</summary>
        public static void ApprovePurchase(string sku)
        {
            approved.Add(sku);
        }

        GetUserDataResponseDelegate on_user_data;
        GetProductDataResponseDelegate on_product_data;
        PurchaseResponseDelegate on_purchase;
        /// <summary>
        /// Every response carries this one fixed user, unlike the plugin, which reports the
        /// signed-in Amazon account.
        /// </summary>
        readonly AmazonUserData user = new AmazonUserData { UserId = "amzn1.account.STANDIN0000000001", Marketplace = "US" };
        int requests;

        public void AddGetUserDataResponseListener(GetUserDataResponseDelegate listener) { on_user_data += listener; }
        public void AddGetProductDataResponseListener(GetProductDataResponseDelegate listener) { on_product_data += listener; }
        public void AddPurchaseResponseListener(PurchaseResponseDelegate listener) { on_purchase += listener; }

        RequestOutput NewRequest()
        {
            return new RequestOutput { RequestId = "request-" + (++requests) };
        }

        public RequestOutput GetUserData()
        {
            var req = NewRequest();
            NativeBridge.Answer(delegate {
                if (on_user_data != null)
                    on_user_data(new GetUserDataResponse { RequestId = req.RequestId, Status = "SUCCESSFUL", AmazonUserData = user });
            });
            return req;
        }

        public RequestOutput GetProductData(SkusInput input)
        {
            var req = NewRequest();
            // The SKUs in input are ignored and the map stays empty, while the real service
            // answers per requested SKU.
            var res = new GetProductDataResponse { RequestId = req.RequestId, Status = "SUCCESSFUL" };
            NativeBridge.Answer(delegate {
                if (on_product_data != null)
                    on_product_data(res);
            });
            return req;
        }

        public RequestOutput Purchase(SkuInput input)
        {
            var req = NewRequest();
            var res = new PurchaseResponse { RequestId = req.RequestId, Status = "FAILED", AmazonUserData = user };
            if (approved.Remove(input.Sku))
            {
                res.Status = "SUCCESSFUL";
                res.PurchaseReceipt = new PurchaseReceipt { ReceiptId = "receipt-" + req.RequestId, Sku = input.Sku };
            }
            NativeBridge.Answer(delegate {
                if (on_purchase != null)
                    on_purchase(res);
            });
            return req;
        }
    }
}
