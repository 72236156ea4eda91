/*
 * Declares analytics calls for named events, optionally with one parameter, plus revenue by price
 * and currency, and error reports.
 */
using System;

namespace DroneAssist.Interfaces;

public interface IAnalytics
{
    void TrackEvent(string eventName);
    void TrackEvent(string eventName, string paramName, object value);

    void ReportRevenue(long price, string currencyCode);
    void ReportError(Exception ex);
}
