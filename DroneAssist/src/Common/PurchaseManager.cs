/*
 * Handles in-app subscription and lifetime purchases through the InAppBilling plugin. Access is
 * kept as an end date in PreferencesHelper.SubscriptionDateEnd, which PurchaseExist compares with
 * the current UTC time. A purchase goes from a Buy wrapper to BuySubsciption and then
 * PurchaseItem, which connects, buys, reports revenue and finalizes. The caller then rebuilds the
 * end date from the transaction time and broadcasts "UpdatePurchase". RestoreAll uses
 * LoadPurchased to fill _lastPurchases and rebuilds the date from the newest matching transaction.
 * Revenue reports use prices cached by GetSubscriptionPrices and stay zero until that call has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling;
using Xamarin.Forms;

namespace DroneAssist.Common;

public static class PurchaseManager {
    private const string PurchasePayload = "DronePayload";

	/// <summary>
	/// Product ids differ per platform: Android uses the "_android" ids and every other platform
	/// the bare ones, while the lifetime id is one constant for all.
	/// </summary>
	static string subscriptionWeek => Device.RuntimePlatform == Device.Android ? "drone_weekly_android" : "drone_weekly";
	static string subscriptionMonth => Device.RuntimePlatform == Device.Android ? "drone_monthly_android" : "drone_monthly";
	static string subscriptionYear => Device.RuntimePlatform == Device.Android ? "drone_yearly_android" : "drone_yearly";
    private const string lifetimePurchase = "drone_forever";

    private static string CurrencyCode = "USD";
	/// <summary>
	/// Prices in micro units (millionths of the currency unit), set by GetSubscriptionPrices; they
	/// stay 0 until it runs, and ReportRevenue sends them unchanged.
	/// </summary>
	private static long PriceWeek;
	private static long PriceMonth;
	private static long PriceYear;

	/// <summary>
	/// Purchased or restored transactions from the last successful LoadPurchased, newest first;
	/// while it is null, WasItemPurchased returns null.
	/// </summary>
	public static List<InAppBillingPurchase> _lastPurchases = null;
	static List<InAppBillingProduct> _products = null;

    /// <summary>
    /// Matches the product id against the three subscription ids and sends the cached price to both
    /// analytics services. The yearly plan also logs a start-trial event, and the lifetime id
    /// matches none, so nothing is sent for it. Exceptions go to ReportError and do not reach
    /// PurchaseItem.
    /// </summary>
    public static void ReportRevenue(string subscriptionName)
    {
        try
        {
            if (subscriptionName == subscriptionWeek)
            {
                Consts.AnalyticsService.ReportRevenue(PriceWeek, CurrencyCode);
                Consts.FBAnalyticsService.ReportRevenue(PriceWeek, CurrencyCode);
            }
            if (subscriptionName == subscriptionMonth)
            {
                Consts.AnalyticsService.ReportRevenue(PriceMonth, CurrencyCode);
                Consts.FBAnalyticsService.ReportRevenue(PriceMonth, CurrencyCode);
            }
            if (subscriptionName == subscriptionYear)
            {
                Consts.AnalyticsService.ReportRevenue(PriceYear, CurrencyCode);
                Consts.FBAnalyticsService.TrackStartTrialEvent();
                Consts.FBAnalyticsService.ReportRevenue(PriceYear, CurrencyCode);
            }
        }
		catch (Exception ex)
        {
            Consts.AnalyticsService.ReportError(ex);
        }
	}

	public static bool PurchaseExist
	{
		get
		{
			// On Android with this Consts flag set, access is granted without reading the stored
			// date.
			if (Consts.IsVisibleForOnlyRussia && Device.RuntimePlatform == Device.Android)
				return true;

			var date = Helpers.PreferencesHelper.SubscriptionDateEnd;

			// The comparison is strict, so an end date equal to the current time, as RestoreAll
			// writes, already counts as expired.
			return date > DateTime.UtcNow;
		}
	}

	/// <summary>
	/// Each wrapper only adds a tier-specific analytics event on success and returns
	/// BuySubsciption's result unchanged.
	/// </summary>
	public static async Task<bool> BuyWeekSubsciption()
	{
		var r = await BuySubsciption(subscriptionWeek);
		if (r)
			Consts.TrackEvent("buy_low");
        
        return r;
	}
	public static async Task<bool> BuyMonthSubsciption()
	{
		var r = await BuySubsciption(subscriptionMonth);
        if (r)
            Consts.TrackEvent("buy_middle");

        return r;
    }
    public static async Task<bool> BuyYearSubsciption()
	{
		var r = await BuySubsciption(subscriptionYear);
        if (r)
            Consts.TrackEvent("buy_high");

        return r;
    }
    public static async Task<bool> BuyLifetime()
	{
		var r = await BuySubsciption(lifetimePurchase);
        if (r)
            Consts.TrackEvent("buy_lifetime");

        return r;
    }

	/// <summary>
	/// Any non-null result from PurchaseItem counts as success. The end date is computed fresh from
	/// the transaction time and is not added to an existing date, e.g. a monthly purchase made on
	/// the 10th ends on the 13th of the next month.
	/// </summary>
	public static async Task<bool> BuySubsciption(string subscriptionName)
	{
		var p = await PurchaseItem(subscriptionName, PurchasePayload);

		if (p != null)
		{
			if (subscriptionName == lifetimePurchase)
			{
				Helpers.PreferencesHelper.SubscriptionDateEnd = p.TransactionDateUtc.AddYears(500);
			}
			else if (subscriptionName == subscriptionYear)
			{
				Helpers.PreferencesHelper.SubscriptionDateEnd = p.TransactionDateUtc.AddYears(1).AddDays(3); // 3 days more not use net
			}
			else if (subscriptionName == subscriptionMonth)
			{
				Helpers.PreferencesHelper.SubscriptionDateEnd = p.TransactionDateUtc.AddMonths(1).AddDays(3); // 3 days more not use net
			}
			else if (subscriptionName == subscriptionWeek)
			{
				Helpers.PreferencesHelper.SubscriptionDateEnd = p.TransactionDateUtc.AddDays(7);
			}
			// Sent after the date is saved, so "UpdatePurchase" subscribers read the new
			// PurchaseExist value.
			MessagingCenter.Send(new object(), "UpdatePurchase");
			Consts.TrackEvent("buy_success");
						
			return true;
		}
		else
		{
			return false;
		}
	}

    public static async Task RestoreAll()
    {
		// This must run first; if it fails, the checks below use whatever list was already held.
		await LoadPurchased();
		var weeklySubscribe = WasItemPurchased(subscriptionWeek);
		var monthSubscribe = WasItemPurchased(subscriptionMonth);
		var yearSubscribe = WasItemPurchased(subscriptionYear);
		var lifetimeSubscribe = WasItemPurchased(lifetimePurchase);

		// Checks run in the order year, month, week, lifetime, and each writes only while no
		// access exists, so the first plan found sets the date. With both yearly and weekly
		// transactions the end becomes the year transaction plus 368 days. A stored date already
		// in the future blocks every write.
		if (yearSubscribe != null && !PurchaseExist)
		{
			Consts.AnalyticsService.TrackEvent("Subscription year success restore");
			Helpers.PreferencesHelper.SubscriptionDateEnd = yearSubscribe.TransactionDateUtc.AddDays(365).AddDays(3);
		}
		if (monthSubscribe != null && !PurchaseExist)
		{
			Consts.AnalyticsService.TrackEvent("Subscription month success restore");
			Helpers.PreferencesHelper.SubscriptionDateEnd = monthSubscribe.TransactionDateUtc.AddDays(30).AddDays(3); // 3 days more not use net
		}
		if (weeklySubscribe != null && !PurchaseExist)
		{
			Consts.AnalyticsService.TrackEvent("Subscription week success restore");
			Helpers.PreferencesHelper.SubscriptionDateEnd = weeklySubscribe.TransactionDateUtc.AddDays(7);
		}
		if (lifetimeSubscribe != null && !PurchaseExist)
		{
			Consts.AnalyticsService.TrackEvent("lifeteme_restore");
			Helpers.PreferencesHelper.SubscriptionDateEnd = lifetimeSubscribe.TransactionDateUtc.AddYears(500);
		}
		if (!PurchaseExist)
		{
			Consts.AnalyticsService.TrackEvent("Subscription not restore");
			// Reached only when the stored date is not in the future; it is reset to the current
			// time and PurchaseExist stays false.
			Helpers.PreferencesHelper.SubscriptionDateEnd = DateTime.UtcNow.AddDays(0);
		}
		MessagingCenter.Send(new object(), "UpdatePurchase");
	}

    /// <summary>
    /// Connects, buys the product as a subscription item type, and in the Purchased state reports
    /// revenue and finalizes the transaction. A failed connection, a thrown store call or an error
    /// during reporting or finalizing gives null. Store errors reach analytics only on iOS. The
    /// finally block disconnects on every path, including the early return.
    /// </summary>
    public static async Task<InAppBillingPurchase> PurchaseItem(string productId, string payload)
    {
        var billing = CrossInAppBilling.Current;
        try
        {
            var connected = await billing.ConnectAsync(true);            
            if (!connected)
            {
                return null;
            }

			// Try to purchase the product 
			var purchase = await billing.PurchaseAsync(productId, ItemType.Subscription, null, null);           
            try
            {
                if (purchase != null && purchase.State == PurchaseState.Purchased)
                {
                    PurchaseManager.ReportRevenue(productId);
                    // FINALIZE
                    await CrossInAppBilling.Current.FinalizePurchaseAsync(purchase.TransactionIdentifier);
                }
            }
            catch (Exception revEx)
            {
                Consts.AnalyticsService.ReportError(revEx);
                return null;
			}

            return purchase;
        }
        catch (InAppBillingPurchaseException purchaseEx)
        {
            PurchaseErorrLog(purchaseEx);
            return null;
        }
        catch (Exception ex)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                Consts.TrackEvent("Purchase error: " + ex.Message);
				Consts.AnalyticsService.ReportError(ex);
            }
            return null;
        }
        finally
        {
            await billing.DisconnectAsync();
        }
    }
	/// <summary>
	/// Maps the error kind to its name for the iOS event text; kinds not listed keep the default
	/// label.
	/// </summary>
	private static void PurchaseErorrLog(InAppBillingPurchaseException purchaseEx)
	{
		var errorName = "Unknow";
		switch (purchaseEx.PurchaseError)
		{
			case PurchaseError.BillingUnavailable:
				errorName = "BillingUnavailable";
				break;
			case PurchaseError.DeveloperError:
				errorName = "DeveloperError";
				break;
			case PurchaseError.ItemUnavailable:
				errorName = "ItemUnavailable";
				break;
			case PurchaseError.GeneralError:
				errorName = "GeneralError";
				break;
			case PurchaseError.UserCancelled:
				errorName = "UserCancelled";
				break;
			case PurchaseError.AppStoreUnavailable:
				errorName = "AppStoreUnavailable";
				break;
			case PurchaseError.PaymentNotAllowed:
				errorName = "PaymentNotAllowed";
				break;
			case PurchaseError.PaymentInvalid:
				errorName = "PaymentInvalid";
				break;
			case PurchaseError.InvalidProduct:
				errorName = "InvalidProduct";
				break;
			case PurchaseError.ProductRequestFailed:
				errorName = "ProductRequestFailed";
				break;
			case PurchaseError.RestoreFailed:
				errorName = "RestoreFailed";
				break;
			case PurchaseError.ServiceUnavailable:
				errorName = "ServiceUnavailable";
				break;
		}

		if (Device.RuntimePlatform == Device.iOS)
		{
			Consts.AnalyticsService.TrackEvent("Purchase error type:" + errorName + " Message:" + purchaseEx.Message);
			Consts.AnalyticsService.ReportError(purchaseEx);
		}
	}
	/// <summary>
	/// Product info is fetched once and _products is reused afterwards. Indexes 0 to 2 are read as
	/// week, month and year, so the store result needs at least three items in request order. The
	/// returned localized prices are sorted by micro price, cheapest first, not by tier.
	/// </summary>
	public static async Task<List<string>> GetSubscriptionPrices()
	{
		if (_products == null)
		{
			var billing = CrossInAppBilling.Current;
			await billing.ConnectAsync();
			var result = await billing.GetProductInfoAsync(ItemType.Subscription, subscriptionWeek, subscriptionMonth, subscriptionYear, lifetimePurchase);
			await billing.DisconnectAsync();
			_products = result.ToList();
		}

		var list = _products;

		var money = list.FirstOrDefault();
		// The first product's currency code is used for all revenue reports.
		if (money != null)
			CurrencyCode = money.CurrencyCode;

		PriceWeek = list[0].MicrosPrice;
		PriceMonth = list[1].MicrosPrice;
		PriceYear = list[2].MicrosPrice;

        return list.OrderBy(x => x.MicrosPrice).Select(x => x.LocalizedPrice).ToList();
	}

	/// <summary>
	/// Returns the first match, which is the newest transaction because LoadPurchased sorts by date
	/// descending.
	/// </summary>
	public static InAppBillingPurchase WasItemPurchased(string productId)
	{
		if (_lastPurchases != null)
		{
			return _lastPurchases.FirstOrDefault(p => p.ProductId == productId && (p.State == PurchaseState.Purchased || p.State == PurchaseState.Restored));
		}
		return null;
	}

	public static async Task LoadPurchased()
	{
		var billing = CrossInAppBilling.Current;
		try
		{
			var connected = await billing.ConnectAsync(true);            
			// When not connected, or when no purchases come back, _lastPurchases keeps its
			// previous value.
			if (connected)
			{                
				//check purchases
				var purchases = await billing.GetPurchasesAsync(ItemType.Subscription);
				if (purchases != null)
				{
					_lastPurchases = purchases.Where(p => p.State == PurchaseState.Purchased || p.State == PurchaseState.Restored)
					.OrderByDescending(x => x.TransactionDateUtc).ToList();
				}
			}
		}
		catch (InAppBillingPurchaseException purchaseEx)
		{
			PurchaseErorrLog(purchaseEx);
		}
		catch (Exception ex)
		{
			if (Device.RuntimePlatform == Device.iOS)
			{
				Consts.TrackEvent("Purchase restore error: " + ex.Message);
				Consts.AnalyticsService.ReportError(ex);
			}
		}
		finally
		{
			await billing.DisconnectAsync();
		}
	}
}
