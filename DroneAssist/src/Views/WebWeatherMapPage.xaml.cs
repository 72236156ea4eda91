/*
 * Loads an embedded HTML wind map template, fills its latitude, longitude and language
 * placeholders, and shows it in the page's WebView. The constructor starts InitMap without
 * awaiting it; InitMap asks for location permission and uses the last known coordinates, or zeros
 * when none are available. After the first navigation, the handler calls map.resize() in the page
 * and then detaches itself.
 */
using Xamarin.Forms;
using System;
using System.Net.Http;
using System.Reflection;
using Xamarin.Essentials;
using System.IO;
using System.Globalization;

namespace DroneAssist.Views
{
    public partial class WebWeatherMapPage : ContentPage
    {
        public WebWeatherMapPage()
        {
            InitializeComponent();
            InitMap();
        }

        /// <summary>
        /// Runs fire-and-forget from the constructor, so the page can appear before the WebView has
        /// any source.
        /// </summary>
        private async void InitMap()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "DroneAssist.Resources.HTML.wind_map.html";

            string html;
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                html = reader.ReadToEnd();
                string isoCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;


                var permissions = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                if (permissions == PermissionStatus.Granted)
                {
                    var location = await Geolocation.GetLastKnownLocationAsync();
                    if (location != null)
                    {
                        // Invariant culture keeps a dot as the decimal separator, e.g. 48.5 rather
                        // than "48,5" under a comma locale, so the value reads as one number in
                        // the page.
                        var latitude = location.Latitude.ToString(CultureInfo.InvariantCulture);
                        var longitude = location.Longitude.ToString(CultureInfo.InvariantCulture);

                        html = html.Replace("##LAT##", latitude);
                        html = html.Replace("##LON##", longitude);
                        html = html.Replace("##LOCALIZE##", isoCulture);

                    }
                    else
                    {
                        // A null last known location falls back to coordinates 0, 0.
                        html = html.Replace("##LAT##", "0");
                        html = html.Replace("##LON##", "0");
                        html = html.Replace("##LOCALIZE##", isoCulture);
                    }
                }
                else
                {
                    html = html.Replace("##LAT##", "0");
                    html = html.Replace("##LON##", "0");
                    html = html.Replace("##LOCALIZE##", isoCulture);

                }

                // Subscribing before setting Source ensures the first load's Navigated event is
                // caught.
                WebViewControl.Navigated += WebViewControl_Navigated;
                WebViewControl.Source = new HtmlWebViewSource { Html = html };
            }
        }


        void WebViewControl_Navigated(object sender, WebNavigatedEventArgs e)
        {
            WebViewControl.EvaluateJavaScriptAsync("map.resize()");
            // Unsubscribing means later navigations do not call resize again.
            WebViewControl.Navigated -= WebViewControl_Navigated;
        }
    }
}
