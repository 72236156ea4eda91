/*
 * Sends a question, with the place text and its coordinates, to the assistant endpoint as JSON and
 * returns the answer text. The call runs on one shared HttpClient, and every failure path comes
 * back as null.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace DroneAssist.Services
{
    public class AIAssistService
    {
        private static HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// The assistant's answer to the question about the place, or null when the server gives none.
        /// </summary>
        public async Task<string> GetAnswer(string question, string place, Location location)
        {
            var parameters = new
            {
                question, place, lat = location?.Latitude, lon = location?.Longitude
            };

            var content = new StringContent(JsonConvert.SerializeObject(parameters), Encoding.UTF8, "application/json");

            try
            {
                var response = await _httpClient.PostAsync("https://dronedata.example:8890/api/AIAssist", content);

                // A non-success status is not reported; it just yields null.
                if (!response.IsSuccessStatusCode) return null;

                // Only the answer field of the response body is read.
                return JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { answer = "" }).answer;
            }
            catch (Exception e)
            {
                // Exceptions from the request or from parsing are reported to analytics and then
                // turned into null.
                Consts.AnalyticsService.ReportError(e);
                return null;
            }
        }
    }
}
