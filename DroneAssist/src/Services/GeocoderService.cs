/*
 * Forward-geocodes free text through the Nominatim library and maps each hit to a PlaceInfo with
 * its id, display name and coordinates.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DroneAssist.Models.Place;
using Nominatim.API.Geocoders;
using Nominatim.API.Models;
using Xamarin.Essentials;

namespace DroneAssist.Services
{
    public static class GeocoderService
    {
        private static ForwardGeocoder _geoCoder;
        private static string _currentCulture;

        /// <summary>
        /// The language code is captured once, at type initialization, so a later culture change
        /// does not affect requests.
        /// </summary>
        static GeocoderService()
        {
            _geoCoder = new ForwardGeocoder(null);
            _currentCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        }

        public static async Task<List<PlaceInfo>> GetLocations(string request)
        {
            // At most 20 results are requested; an empty match set yields an empty list.
            var response = await _geoCoder.Geocode(new ForwardGeocodeRequest
            {
                queryString = request,
                LimitResults = 20,
                PreferredLanguages = _currentCulture
            });
            
            return response.Select(x => new PlaceInfo
            {
                PlaceId = x.PlaceID,
                Address = x.DisplayName,
                Location = new Location(x.Latitude, x.Longitude)
            }).ToList();
        }
    }
}
