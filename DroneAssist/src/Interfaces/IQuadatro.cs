/*
 * Declares a contract for an in-app purchase service: activation with an API key, asynchronous
 * loading of a paywall and products, purchase and restore calls that report a boolean outcome, and
 * read-only status flags.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Quadatro.Core.Models;

namespace DroneAssist.Interfaces
{
    public interface IQuadatro
    {
        bool HasActiveSubscription { get; }
        bool HasPremiumAccess { get; }
        bool IsPaywallLoaded { get; }
        bool IsProductsLoaded { get; }
        List<QuadatroProductModel> Products { get; }
        /// <summary>
        /// Callers that omit observerMode get false.
        /// </summary>
        void Activate(string apiKey, bool observerMode = false);
        Task GetPaywallAsync(string paywallId);
        Task GetProductsAsync();
        Task<bool> MakePurchase(string productId);
        Task<bool> RestorePurchases();
    }
}
