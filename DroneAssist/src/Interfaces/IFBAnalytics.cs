/*
 * Declares revenue reporting by price and currency code, plus a start-trial event.
 */
namespace DroneAssist.Interfaces;

public interface IFBAnalytics
{
    void ReportRevenue(long price, string currencyCode);
    void TrackStartTrialEvent();
}
