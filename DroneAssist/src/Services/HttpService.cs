/*
 * Fetches place records from a fixed HTTP endpoint, either the full list or only the places near a
 * point, and deserializes the JSON array into PlaceInfo objects. Both methods share one static
 * HttpClient. On a non-success status they return null. On any exception they first pass it to the
 * analytics error reporter and then return null.
 */
using DroneAssist.Models.MyPlaceModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace DroneAssist.Services
{
    public class HttpService
    {
        /// <summary>
        /// Static, so every HttpService instance reuses one client and its connections.
        /// </summary>
        static HttpClient _httpClient = new HttpClient();



        public async Task<List<PlaceInfo>> GetDataFromApiPlaces()
        {
            Console.WriteLine("CALL NFZ DRONE ASSIST LOAD");
            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync("http://203.0.113.10:22222/api/places");

                if (response.IsSuccessStatusCode)
                {
                    string data = await response.Content.ReadAsStringAsync();
                    // A response body of JSON null deserializes to null, so callers can receive
                    // null here as well.
                    List<PlaceInfo> places = JsonConvert.DeserializeObject<List<PlaceInfo>>(data);
                    return places;
                }
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
            }

            return null;
        }

        public async Task<List<PlaceInfo>> GetNearPlaces(double lat, double lon, double distanceInMiles)
        {
            // Newtonsoft names the JSON keys after the anonymous members, giving lat, lon and
            // distanceInMiles. Renaming these parameters therefore changes the request body.
            var parameters = new
            {
                lat,
                lon,
                distanceInMiles
            };

            var content = new StringContent( JsonConvert.SerializeObject(parameters),  Encoding.UTF8, "application/json");

            try
            {
                HttpResponseMessage response = await _httpClient.PostAsync("http://203.0.113.10:22222/api/places/GetNearPlaces", content);
                if (response.IsSuccessStatusCode)
                {
                    string data = await response.Content.ReadAsStringAsync();
                    List<PlaceInfo> places = JsonConvert.DeserializeObject<List<PlaceInfo>>(data);
                    return places;
                }
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
            }

            return null;
        }
    }
}
