/*
 * Opens links in the system browser and shows the platform share sheet for the app link, logging
 * an analytics event for each.
 */
using System;
using System.Threading.Tasks;
using DroneAssist.Helpers;
using Xamarin.Essentials;

namespace DroneAssist.Services
{
    public static class ShareService
    {
        public static async Task<bool> OpenBrowser(string url)
        {
            // A null or blank URL returns false without opening anything.
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }
            try
            {
                await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                // The event is tracked only after the browser has opened; on failure the error is
                // reported and false is returned.
                Consts.TrackEvent("Open Link in browser");
                return true;
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
            }
            return false;
        }
        
        public static async Task ShareAppLink()
        {
            Consts.TrackEvent("share_app_link");
            await Share.RequestAsync(new ShareTextRequest
            {
                Uri = Consts.AppLink,
                Title = "Drone Forecast",
                Text = "Drone Forecast",
                Subject = "Drone Forecast"
            });
        }
    }
}
