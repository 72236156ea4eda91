/*
 * Loads restricted flight areas around a point from a geo-areas web API and returns them as a list
 * of Area. Any failure is reported to analytics and gives an empty list, never null.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DroneAssist.Models.DJI;
using Newtonsoft.Json;

namespace DroneAssist.Services
{
    public class NoFlyZoneService : INoFlyZone
    {
        private const int DistanceInMeters = 100000;
        private static HttpClient _httpClient = new HttpClient();

        private const string NfzApi =
            "https://www-api.dji.com/ru/api/geo/areas?lng={0}&lat={1}&search_radius={2}&drone=phantom-4-pro&level=1,2,3,4,5,6,7&zones_mode=total";

        public async Task<System.Collections.Generic.List<Area>> GetZones(double lat, double lon)
        {
            Console.WriteLine("=== CALL NFZ LOAD ===");
            try
            {
                var response = await RequestNfz(lat, lon);

                return response.Areas.ToList();
            }
            catch (Exception e)
            {
                Consts.AnalyticsService.ReportError(e);
                return new System.Collections.Generic.List<Area>();
            }
        }


        private async Task<Models.DJI.NoFlyZone> RequestNfz(double lat, double lon)
        {
            // Any comma in the culture-formatted numbers is swapped for a dot, so "50,45" becomes
            // "50.45" in the query.
            var longFormatted = lon.ToString().Replace(",", ".");
            var latFormatted = lat.ToString().Replace(",", ".");

            // Longitude fills the first placeholder and latitude the second, matching lng and lat
            // in the query. The fixed DistanceInMeters value is sent as search_radius.
            var url = string.Format(NfzApi, longFormatted, latFormatted, DistanceInMeters);

            var response = await _httpClient.GetAsync(url);

            var data = await response.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<Models.DJI.NoFlyZone>(data);
        }
    }
}
