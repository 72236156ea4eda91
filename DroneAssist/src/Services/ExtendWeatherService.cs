/*
 * Retrieves a seven-day hourly forecast from the Open-Meteo API and turns it into per-hour wind
 * records. GetWeather builds the query, fetches the response and deserializes it, yielding null on
 * any failure. GetWindListAsync calls it and zips the parallel hourly arrays into WindStateModel
 * items, returning an empty list whenever no data is available.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DroneAssist.Models.Weather;
using Newtonsoft.Json;

namespace DroneAssist.Services
{
    public class ExtendWeatherService
    {
        private HttpClient httpClient;
        /// <summary>
        /// Placeholders {0} and {1} take latitude and longitude; times come back as Unix seconds
        /// because of timeformat=unixtime.
        /// </summary>
        private const string apiUrl = "https://api.open-meteo.com/v1/forecast?" +
                                      "latitude={0}&longitude={1}&" +
                                      "hourly=temperature_2m,freezinglevel_height,cloudcover,windspeed_10m,windspeed_80m,windspeed_120m,windspeed_180m,winddirection_10m,winddirection_80m,winddirection_120m,winddirection_180m,windgusts_10m&timeformat=unixtime&forecast_days=7";

        public ExtendWeatherService()
        {
            httpClient = new HttpClient();
        }

        public async Task<ExtendWeatherResponse> GetWeather(double lat, double lon)
        {
            Console.WriteLine("=== CALL EXTEND WEATHER LOAD ===");
            // Invariant formatting keeps a dot decimal separator, so 48.85 is never sent as 48,85
            // under cultures that use a comma.
            var latitude = lat.ToString(System.Globalization.CultureInfo.InvariantCulture);

            var longitude = lon.ToString(System.Globalization.CultureInfo.InvariantCulture);

            var url = string.Format(apiUrl, latitude, longitude);

            try
            {
                var response = await httpClient.GetAsync(url);
                // A non-success status throws HttpRequestException, which the catch below reports
                // and turns into null.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<ExtendWeatherResponse>(content);
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
                return null;
            }
        }

        public async Task<List<WindStateModel>> GetWindListAsync(double lat, double lon)
        {
            Console.WriteLine("=== CALL EXTEND WIND LOAD===");
            // A (0, 0) position is treated as no location and skips the request. LocationService
            // returns that value when location is disabled or denied.
            if (lat == 0 && lon == 0) return new List<WindStateModel>();

            var result = await GetWeather(lat, lon);

            if (result == null) return new List<WindStateModel>();

            var list = new List<WindStateModel>();

            var hourly = result.hourly;

            // Every hourly array is read at the same index as time, so each must have at least as
            // many entries as time has.
            for (int i = 0; i < result.hourly.time.Count; i++)
            {
                // Unix seconds become a UTC DateTime, which ToLocalTime then shifts into the
                // device's time zone.
                var dateTime = DateTimeOffset.FromUnixTimeSeconds(result.hourly.time[i]).DateTime.ToLocalTime();

                var item = new WindStateModel
                {
                    DateTime = dateTime,
                    WindDirection10 = hourly.winddirection_10m[i],
                    WindDirection80 = hourly.winddirection_80m[i],
                    WindDirection120 = hourly.winddirection_120m[i],
                    WindDirection180 = hourly.winddirection_180m[i],
                    WindSpeed10 = hourly.windspeed_10m[i],
                    WindSpeed80 = hourly.windspeed_80m[i],
                    WindSpeed120 = hourly.windspeed_120m[i],
                    WindSpeed180 = hourly.windspeed_180m[i],
                };
                list.Add(item);
            }

            return list;
        }
    }
}
