/*
 * Fetches no-fly-zone places from the app's backend through a single static HttpClient shared by
 * all instances. Both calls deserialize the JSON body into a list of PlaceInfo. Each returns null
 * on a non-success status or on any exception, and reports the exception to the analytics service
 * first.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using DroneAssist.Models.MyPlaceModel;
using Newtonsoft.Json;

namespace DroneAssist.Services
{
    public class DroneAssistNoFlyZoneService
    {
        private static HttpClient _httpClient = new HttpClient();

        public async Task<List<PlaceInfo>> GetDataFromApiPlaces()
        {
            Console.WriteLine("=== CALL NFZ DRONE ASSIST LOAD ===");
            try
            {
                var response = await _httpClient.GetAsync("https://dronedata.example:8890/api/nfz");

                if (!response.IsSuccessStatusCode) return null;

                return JsonConvert.DeserializeObject<List<PlaceInfo>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
                return null;
            }
        }
        
        public async Task<List<PlaceInfo>> GetNearPlaces(double lat, double lon, double distanceInMiles)
        {
            // The anonymous object serializes to JSON with properties lat, lon and distance, e.g.
            // {"lat":50.45,"lon":30.52,"distance":10.5}. The distance value is sent as given, with
            // no unit conversion.
            var coordinates = new
            {
                lat, lon, distance = distanceInMiles
            };

            var data = JsonConvert.SerializeObject(coordinates);

            var content = new StringContent(data, Encoding.UTF8, "application/json");

            try
            {
                var response = await _httpClient.PostAsync(
                    "https://dronedata.example:8890/api/nfz/GetNearPlaces", content);

                if (!response.IsSuccessStatusCode) return null;

                return JsonConvert.DeserializeObject<List<PlaceInfo>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
                return null;
            }
        }
    }
}
