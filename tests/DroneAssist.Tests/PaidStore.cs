using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.InAppBilling;

namespace DroneAssist.Tests
{
    /// <summary>
    /// A store where this user can pay: purchases succeed at Now, and Owned is what a restore finds. Only
    /// tests use it, assigned to CrossInAppBilling.Current (the stand-in itself answers unpaid).
    /// </summary>
    public sealed class PaidStore : IInAppBilling
    {
        public DateTime Now = DateTime.UtcNow;
        public InAppBillingPurchase[] Owned = new InAppBillingPurchase[0];

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);
        public Task DisconnectAsync() => Task.CompletedTask;
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            new InAppBillingImplementation().GetProductInfoAsync(itemType, productIds);
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null) =>
            Task.FromResult(new InAppBillingPurchase { ProductId = productId, TransactionIdentifier = "t1", TransactionDateUtc = Now, State = PurchaseState.Purchased });
        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) => Task.FromResult<IEnumerable<InAppBillingPurchase>>(Owned);
        public Task<bool> FinalizePurchaseAsync(string transactionIdentifier) => Task.FromResult(true);
    }
}
