/*
 * Requests space-weather forecast data for a position, altitude and elevation radius from the
 * app's backend. It sends a POST whose parameters travel in the query string and whose body is
 * empty.
 */
using DroneAssist.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DroneAssist.Services
{
    public class SpaceWeatherService
    {
        private static readonly HttpClient httpClient = new HttpClient();
        private const string BaseUrl = "https://dronedata.example:8890/api/SpaceWeather";

        public static async Task<SpaceForecastData> GetSpaceForecastDataAsync(double latitude, double longitude, double altitude, double elevationRadius)
        {
            try
            {
                // Invariant formatting keeps dot decimal separators, e.g. latitude 50.45 stays
                // 50.45 in every culture.
                string url = FormattableString.Invariant($"{BaseUrl}?latitude={latitude}&longitude={longitude}&altitude={altitude}&elevationRadius={elevationRadius}");
                var response = await httpClient.PostAsync(url, null);
                string responseContent = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<SpaceForecastData>(responseContent);
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
                // A failure is written to the console and yields an empty SpaceForecastData rather
                // than null.
                return new SpaceForecastData();
            }
        }
    }
}
