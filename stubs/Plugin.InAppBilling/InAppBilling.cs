// Stand-in for Plugin.InAppBilling: the store's billing. The phone's store here knows the app's
// products and their prices, owns none of them for this user and refuses every purchase.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }

    public enum PurchaseState
    {
        Purchased,
        Canceled,
        Restored
    }

    public enum PurchaseError
    {
        BillingUnavailable,
        DeveloperError,
        ItemUnavailable,
        GeneralError,
        UserCancelled,
        AppStoreUnavailable,
        PaymentNotAllowed,
        PaymentInvalid,
        InvalidProduct,
        ProductRequestFailed,
        RestoreFailed,
        ServiceUnavailable
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error, string message) : base(message)
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string LocalizedPrice { get; set; }
        public long MicrosPrice { get; set; }
        public string CurrencyCode { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public string TransactionIdentifier { get; set; }
        public DateTime TransactionDateUtc { get; set; }
        public PurchaseState State { get; set; }
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
        Task<bool> FinalizePurchaseAsync(string transactionIdentifier);
    }

    public static class CrossInAppBilling
    {
        /// <summary>The billing of the phone. The setter is a stand-in-only hook for tests.</summary>
        public static IInAppBilling Current { get; set; } = new InAppBillingImplementation();
    }

    public class InAppBillingImplementation : IInAppBilling
    {
        // The store's price list: product id, price in USD.
        static readonly (string Id, decimal Price)[] Products =
        {
            ("drone_weekly_android", 2.99m),
            ("drone_monthly_android", 5.99m),
            ("drone_yearly_android", 29.99m),
            ("drone_weekly", 2.99m),
            ("drone_monthly", 5.99m),
            ("drone_yearly", 29.99m),
            ("drone_forever", 59.99m)
        };

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        // The store answers the known ones of the requested products, in the order asked.
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult<IEnumerable<InAppBillingProduct>>(productIds
                .SelectMany(id => Products.Where(p => p.Id == id))
                .Select(p => new InAppBillingProduct
                {
                    ProductId = p.Id,
                    LocalizedPrice = "$" + p.Price.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    MicrosPrice = (long)(p.Price * 1000000),
                    CurrencyCode = "USD"
                })
                .ToList());

        // No payment can be made on this phone: the store refuses with PaymentNotAllowed.
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null) =>
            Task.FromException<InAppBillingPurchase>(
                new InAppBillingPurchaseException(PurchaseError.PaymentNotAllowed, "Payment is not allowed on this device."));

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) =>
            Task.FromResult(Enumerable.Empty<InAppBillingPurchase>());

        // The user owns no purchase, so there is none to finalize.
        public Task<bool> FinalizePurchaseAsync(string transactionIdentifier) => Task.FromResult(false);
    }
}
