/*
 * Queries Google Places autocomplete for address suggestions and returns them as PlaceInfo objects
 * that hold only the Address text. All instances share one lazily created static HttpClient, while
 * each instance reuses one ObservableCollection across calls.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using DroneAssist.Models.Place;
using Newtonsoft.Json;

namespace DroneAssist.Services
{
    public class GoogleService
    {
        public readonly string GooglePlacesApiKey = Consts.GoogleApiKey;
        public const string GooglePlacesApiAutoCompletePath = "https://maps.googleapis.com/maps/api/place/autocomplete/json?key={0}&input={1}";

        /// <summary>
        /// The same collection instance is returned from every call on this object, so bound views
        /// see it change in place.
        /// </summary>
        ObservableCollection<PlaceInfo> PredictedPlaces = new ObservableCollection<PlaceInfo>();

        private static HttpClient _httpClientInstance;

        public static HttpClient HttpClientInstance => _httpClientInstance ?? (_httpClientInstance = new HttpClient());

        public async Task<ObservableCollection<PlaceInfo>> GetPlacePredictionsAsync(string placePrefix)
        {
            // The request is cancelled after two minutes, and the resulting cancellation exception
            // propagates to the caller.
            using var ctSource = new CancellationTokenSource(TimeSpan.FromMinutes(2));

            // The prefix is URL-encoded, so input such as "Main St" is sent as "Main+St".
            var apiQuery = string.Format(GooglePlacesApiAutoCompletePath, GooglePlacesApiKey, WebUtility.UrlEncode(placePrefix));

            using (var request = new HttpRequestMessage(HttpMethod.Get, apiQuery))
            using (var message = await HttpClientInstance.SendAsync(request, HttpCompletionOption.ResponseContentRead, ctSource.Token))
            {
                // On a non-success HTTP status the collection is left untouched and its previous
                // predictions are returned.
                if (message.IsSuccessStatusCode)
                {
                    var json = await message.Content.ReadAsStringAsync();
                    var serializedPlaces = JsonConvert.DeserializeObject<PlacesLocationPredictions>(json);

                    if (serializedPlaces.Status == "OK")
                    {
                        PredictedPlaces.Clear();

                        if (serializedPlaces.Predictions.Count > 0)
                        {
                            foreach (var result in serializedPlaces.Predictions)
                            {
                                PredictedPlaces.Add(new PlaceInfo { Address = result.Description });
                            }
                        }
                    }
                    else
                    {
                        // Any status other than OK is raised as an exception whose message is that
                        // status string.
                        throw new Exception(serializedPlaces.Status);
                    }
                }
            }
            
            return PredictedPlaces;
        }
    }

    
}
