/*
 * Exposes app settings as static properties, each backed by a Xamarin.Essentials Preferences key
 * of the same name. Enums are stored as ints, while the drone model, favourite places and filter
 * map are stored as JSON strings. Favourite places also go through a static cache: the first
 * non-empty load or any assignment fills it, and later reads return that same list. AddFavourite
 * and RemoveFavourite read the list, change it and assign it back, which both persists and
 * recaches it.
 */
using System;
using System.Collections.Generic;
using static DroneAssist.Common.Enums;
using DroneAssist.Models;
using DroneAssist.Models.Place;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace DroneAssist.Helpers
{
    public class PreferencesHelper
    {
        public static DateTime SubscriptionDateEnd
        {
            // With no stored value, the getter returns a time five minutes before the current UTC
            // time, so an absent end date reads as already past.
            get => Preferences.Get("SubscriptionDateEnd", DateTime.UtcNow.AddMinutes(-5));
            set => Preferences.Set("SubscriptionDateEnd", value);
        }

        #region Settings

        public static bool IsAppTrackingRequest
        {
            // On Android the getter always returns true and ignores the stored flag; the setter
            // still writes it on every platform.
            get => Device.RuntimePlatform == Device.Android ? true : Preferences.Get("IsAppTrackingRequest", false);
            set => Preferences.Set("IsAppTrackingRequest", value);
        }

        public static SpeedUnits SpeedUnits
        {
            // Stored as the enum's int value. An unset key reads as 0 and is cast to whichever
            // member has that value; the other unit properties follow the same pattern.
            get => (SpeedUnits) Preferences.Get("SpeedUnits", 0);
            set => Preferences.Set("SpeedUnits", (int) value);
        }

        public static TempUnits TempUnits
        {
            get => (TempUnits) Preferences.Get("TempUnits", 0);
            set => Preferences.Set("TempUnits", (int) value);
        }

        public static DistanceUnits DistanceUnits
        {
            get => (DistanceUnits) Preferences.Get("DistanceUnits", 0);
            set => Preferences.Set("DistanceUnits", (int) value);
        }

        public static HeightUnits SelectedHeightUnits
        {
            get => (HeightUnits) Preferences.Get("SelectedHeightUnits", 0);
            set => Preferences.Set("SelectedHeightUnits", (int) value);
        }

        public static int LaunchCount
        {
            get => Preferences.Get("LaunchCount", 0);
            set => Preferences.Set("LaunchCount", value);
        }

        /// <summary>
        /// Round-trips the drone through JSON under its own key; reading returns null when nothing
        /// was saved.
        /// </summary>
        public static DroneModel UserDroneModel
        {
            get => LoadDrone("UserDroneModel");
            set => SaveDrone("UserDroneModel", value);
        }

        /// <summary>
        /// Goes through the FavouritePlaces setter, so the appended place is both written to
        /// preferences and cached; duplicates are not checked.
        /// </summary>
        public static void AddFavourite(PlaceInfo place)
        {
            var favPlaces = FavouritePlaces;
            favPlaces.Add(place);
            FavouritePlaces = favPlaces;
        }

        /// <summary>
        /// Removes the first entry whose PlaceId matches. If none matches, FindIndex returns -1 and
        /// RemoveAt throws ArgumentOutOfRangeException, so the place must already be a favourite.
        /// </summary>
        public static void RemoveFavourite(PlaceInfo place)
        {
            var favPlaces = FavouritePlaces;
            int index = favPlaces.FindIndex(p => p.PlaceId == place.PlaceId);
            favPlaces.RemoveAt(index);
            FavouritePlaces = favPlaces;
        }

        public static List<PlaceInfo> _favouritePlaces;
        /// <summary>
        /// When nothing is stored, a new empty list is returned without being cached, so changes to
        /// it persist only if it is assigned back. Once cached, the same instance goes to every
        /// caller: in-place edits alter the cache but reach storage only through the setter.
        /// </summary>
        public static List<PlaceInfo> FavouritePlaces
        {
            get
            {
                if (_favouritePlaces != null) return _favouritePlaces;
                var json = Preferences.Get("FavouritePlaces", "");
                if (json != "")
                {
                    return _favouritePlaces = JsonConvert.DeserializeObject<List<PlaceInfo>>(json);
                }
                else
                    return new List<PlaceInfo>();
            }
            set
            {
                // Persists first and then caches the same reference, so later reads skip
                // deserialization.
                var json = JsonConvert.SerializeObject(value);
                Preferences.Set("FavouritePlaces", json);
                _favouritePlaces = value;
            }
        }

        private static void SaveDrone(string stringKey, DroneModel drone)
        {
            var jsonDrone = JsonConvert.SerializeObject(drone);
            Preferences.Set(stringKey, jsonDrone);
        }

        private static DroneModel LoadDrone(string stringKey)
        {
            string value = Preferences.Get(stringKey, string.Empty);
            if (!string.IsNullOrEmpty(value))
                return JsonConvert.DeserializeObject<DroneModel>(value);
            else
                return null;
        }

        public static Dictionary<GlobalStatic.PlaceTypes, bool> FilterSettings
        {
            get
            {
                var savedSettings = Preferences.Get("FilterSettings", "");
                // Deserializes the saved map if there is one; otherwise returns the
                // GlobalStatic.MapMarkIsFiltered instance itself.
                return savedSettings != "" ? JsonConvert.DeserializeObject<Dictionary<GlobalStatic.PlaceTypes, bool>>(savedSettings) : GlobalStatic.MapMarkIsFiltered;
            }
            set
            {
                var json = JsonConvert.SerializeObject(GlobalStatic.MapMarkIsFiltered);
                Preferences.Set("FilterSettings", json);
            }
        }

        public static bool IsChecklistInit
        {
            get => Preferences.Get("IsChecklistInit", false);
            set => Preferences.Set("IsChecklistInit", value);
        }

        public static int ElevationRadius
        {
            get => Preferences.Get("ElevationRadius", 0);
            set => Preferences.Set("ElevationRadius", value);
        }

        public static bool IsSimpleCompass
        {
            get => Preferences.Get("IsSimpleCompass", false);
            set
            {
                Preferences.Set("IsSimpleCompass", value);
            }
        }

        #region Enable GPS constellation

        /// <summary>
        /// Among the constellation flags only GPS defaults to enabled; Glonass, Galileo and Beidou
        /// default to off.
        /// </summary>
        public static bool IsGpsSatellites
        {
            get => Preferences.Get("IsGpsSatellites", true);
            set => Preferences.Set("IsGpsSatellites", value);
        }

        public static bool IsGlonassSatellites
        {
            get => Preferences.Get("IsGlonassSatellites", false);
            set => Preferences.Set("IsGlonassSatellites", value);
        }

        public static bool IsGalileoSatellites
        {
            get => Preferences.Get("IsGalileoSatellites", false);
            set => Preferences.Set("IsGalileoSatellites", value);
        }

        public static bool IsBeidouSatellites
        {
            get => Preferences.Get("IsBeidouSatellites", false);
            set => Preferences.Set("IsBeidouSatellites", value);
        }

        public static bool IsCompasEnabled
        {
            get => Preferences.Get("IsCompasEnabled", true);
            set => Preferences.Set("IsCompasEnabled", value);
        }

        #endregion

        #endregion
        
        #region Common settings

        public static bool IsWelcomeEnd
        {
            get => Preferences.Get("IsWelcomeEnd", false);
            set => Preferences.Set("IsWelcomeEnd", value);
        }
      
        #endregion
    }
}
