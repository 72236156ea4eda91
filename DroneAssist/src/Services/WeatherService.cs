/*
 * Fetches forecast data from WeatherAPI, either by coordinates or by city name, and deserializes
 * the JSON reply into a WeatherResponse. Both overloads request forecast.json with the day count,
 * alerts, and the UI language captured in the constructor.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DroneAssist.Interfaces;
using DroneAssist.Models.Weather;
using Newtonsoft.Json;

namespace DroneAssist.Services
{
    public class WeatherService : IWeatherService
    {
        private HttpClient httpClient;
        private const string apiUrl = "https://api.weatherapi.com/v1/";

        private string currentCulture;

        public WeatherService()
        {
            httpClient = new HttpClient();
            // The two-letter UI language is read once here, so responses stay in that language for
            // the service's lifetime.
            currentCulture = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public async Task<WeatherResponse> GetWeather(double lat, double lon, int days = 0)
        {
            Console.WriteLine("=== CALL GET WEATHER LOAD ===");
            // Invariant culture keeps a dot separator, so the q parameter reads as "lat,lon", e.g.
            // "50.45,30.52".
            var latitude = lat.ToString(System.Globalization.CultureInfo.InvariantCulture);

            var longitude = lon.ToString(System.Globalization.CultureInfo.InvariantCulture);

            var url = apiUrl + "forecast.json?key=YOUR_WEATHERAPI_KEY&q=" + latitude + "," + longitude + "&"
                      + $"days={days}&" + "lang=" + currentCulture + "&alerts=yes";

            // Any response body is deserialized regardless of status code; only exceptions are
            // reported and turned into null.
            try
            {
                var response = await httpClient.GetAsync(url);

                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<WeatherResponse>(content);
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
                return null;
            }
        }

        public async Task<WeatherResponse> GetWeather(string cityName, int days = 0)
        {
            Console.WriteLine("=== CALL GET WEATHER 2 LOAD ===");
            // The city name is escaped, e.g. "New York" becomes "New%20York". Unlike the
            // coordinate overload, this one lets exceptions propagate to the caller.
            var url = apiUrl + "forecast.json?key=YOUR_WEATHERAPI_KEY&q=" + Uri.EscapeDataString(cityName) + "&"
                + $"days={days}&" + "lang=" + currentCulture + "&alerts=yes";

            var response = await httpClient.GetAsync(url);

            var content = await response.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<WeatherResponse>(content);
        }
    }
}
