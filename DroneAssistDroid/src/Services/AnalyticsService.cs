/*
 * Sends events, revenue and errors to Yandex AppMetrica through the static YandexMetricaPCL
 * Implementation, which must be set up before any method here runs.
 */
using System;
using System.Collections.Generic;
using DroneAssist.Interfaces;

namespace DroneAssist.Droid.Services;

public class AnalyticsService : IAnalytics
{
	public AnalyticsService()
	{
	}

	public void TrackEvent(string eventName)
	{
		YandexMetricaPCL.YandexMetrica.Implementation.ReportEvent(eventName);
	}

    /// <summary>
    /// A failure while reporting revenue is caught here and reported as an event plus an error.
    /// </summary>
    public void ReportRevenue(long price, string currencyCode)
    {
		try
		{
			YandexMetricaPCL.YandexAppMetricaRevenue revenue = new YandexMetricaPCL.YandexAppMetricaRevenue(price, currencyCode);
			YandexMetricaPCL.YandexMetrica.Implementation.ReportRevenue(revenue);
		}
		catch (Exception ex)
		{
			TrackEvent("error_report_revenue_yandex");

			ReportError(ex);
		}
	}

    public void ReportError(Exception ex)
    {
        YandexMetricaPCL.YandexMetrica.Implementation.ReportError(ex.Message, ex);
    }

    /// <summary>
    /// Sends one parameter as a single-entry dictionary. The value is converted with ToString, so a
    /// null value throws.
    /// </summary>
    public void TrackEvent(string eventName, string paramName, object value)
    {
        var eventDict = new Dictionary<string, string>() 
        { 
            { paramName, value.ToString() } 
        };

        YandexMetricaPCL.YandexMetrica.Implementation.ReportEvent(eventName, eventDict);
    }

}
