/*
 * Declares a subscription service contract: start with an API key and optional observer mode, load
 * paywalls, purchase, restore, and query subscription or premium access.
 */
using System.Threading.Tasks;

namespace DroneAssist.Interfaces;

public interface IAppHud
{
    void Start(string apiKey, bool observerMode = false);

    Task GetPaywalls();

    Task Purchase();

    Task RestorePurchase();

    bool HasActiveSubscription { get; }

    bool HasPremiumAccess { get; }

    void WillPurchaseProductFromPaywall(string paywallIdentifier);
}
