/*
 * Implements IFBAnalytics on Android with a Facebook app-events logger created from the
 * application context. Only revenue and trial start are sent to that logger.
 */
using System;
using System.Globalization;
using CrossGeeks.Facebook.AppEvents;
using Java.Math;
using Java.Util;
using DroneAssist.Interfaces;
using Android.App;

namespace DroneAssist.Droid.Services
{
	public class FacebookAnalyticsService : IFBAnalytics
	{
		private AppEventsLogger logger;

		public FacebookAnalyticsService()
		{
			logger = AppEventsLogger.NewLogger(Application.Context);
		}

		public void ReportError(Exception ex)
		{
		}

		public void ReportRevenue(long price, string currencyCode)
		{
            // The price goes through an invariant-culture string, so BigDecimal gets plain digits
            // whatever the device locale; 499 becomes "499". It is logged unscaled.
            BigDecimal value = new BigDecimal(price.ToString(CultureInfo.InvariantCulture));

            // Currency.GetInstance throws for a code that is not an ISO 4217 currency, so
            // currencyCode must be a valid code such as "USD".
            logger.LogPurchase(value, Currency.GetInstance(currencyCode));
		}

		public void TrackEvent(string eventName)
		{
		}

		public void TrackEvent(string eventName, string paramName, object value)
		{
		}

        public void TrackStartTrialEvent()
        {
            logger.LogEvent("StartTrial");
        }
    }
}
