// Stand-in for Nominatim.API: forward geocoding through the Nominatim search service over HTTP.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Nominatim.API.Models;
using Nominatim.API.Web;

namespace Nominatim.API.Web
{
    /// <summary>Sends the requests to the service; a geocoder given none makes its own.</summary>
    public class NominatimWebInterface
    {
        static readonly HttpClient Client = new HttpClient();

        static NominatimWebInterface()
        {
            Client.DefaultRequestHeaders.UserAgent.ParseAdd("Nominatim.API/1.0");
        }

        public Task<string> GetAsync(string url) => Client.GetStringAsync(url);
    }
}

namespace Nominatim.API.Models
{
    /// <summary>
    /// Holds only the query, the result limit and the preferred languages. The library's request
    /// class has more search options, which this stub lacks.
    /// </summary>
    public class ForwardGeocodeRequest
    {
        public string queryString { get; set; }
        public int LimitResults { get; set; }
        public string PreferredLanguages { get; set; }
    }

    public class GeocodeResponse
    {
        [JsonProperty("place_id")]
        public int PlaceID { get; set; }

        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("lon")]
        public double Longitude { get; set; }
    }
}

namespace Nominatim.API.Geocoders
{
    public class ForwardGeocoder
    {
        const string SearchUrl = "https://nominatim.openstreetmap.org/search";
        readonly NominatimWebInterface _web;

        public ForwardGeocoder(NominatimWebInterface web)
        {
            _web = web ?? new NominatimWebInterface();
        }

        public async Task<GeocodeResponse[]> Geocode(ForwardGeocodeRequest request)
        {
            var url = SearchUrl + "?q=" + Uri.EscapeDataString(request.queryString ?? "") + "&format=jsonv2";
            if (request.LimitResults > 0)
                url += "&limit=" + request.LimitResults;
            if (!string.IsNullOrEmpty(request.PreferredLanguages))
                url += "&accept-language=" + Uri.EscapeDataString(request.PreferredLanguages);
            var json = await _web.GetAsync(url).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<GeocodeResponse[]>(json);
        }
    }
}
