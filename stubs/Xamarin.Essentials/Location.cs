// Stand-in for Xamarin.Essentials Geolocation, Permissions and Geocoding: the phone's GPS fix comes
// from DEVICE_LOCATION "lat,lon[,alt]" (unset: location services are off) and the app's location
// permission from DEVICE_LOCATION_PERMISSION (granted, the default, or denied). The phone has no
// geocoder, so no placemarks are found.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public Location(double latitude, double longitude, double altitude) : this(latitude, longitude)
        {
            Altitude = altitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
    }

    public enum GeolocationAccuracy
    {
        Default = 0,
        Lowest = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        Best = 5
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy)
        {
            DesiredAccuracy = accuracy;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }
    }

    public static class Geolocation
    {
        static async Task<Location> Fix()
        {
            if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
                throw new PermissionException("LocationWhenInUse permission was not granted: Denied");
            var setting = Environment.GetEnvironmentVariable("DEVICE_LOCATION");
            if (string.IsNullOrWhiteSpace(setting))
                return null;
            var parts = setting.Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            return parts.Length > 2 ? new Location(parts[0], parts[1], parts[2]) : new Location(parts[0], parts[1]);
        }

        // With location services off the phone keeps no last fix: null.
        public static Task<Location> GetLastKnownLocationAsync() => Fix();

        /// <summary>
        /// DesiredAccuracy is ignored: every accuracy gets the same fix from DEVICE_LOCATION,
        /// whereas the real call uses it to choose how precise a fix to get.
        /// </summary>
        public static async Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            return await Fix() ?? throw new FeatureNotEnabledException("Location services are not enabled on device.");
        }
    }

    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4
    }

    public static class Permissions
    {
        public abstract class BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        static PermissionStatus Setting() =>
            string.Equals(Environment.GetEnvironmentVariable("DEVICE_LOCATION_PERMISSION"), "denied", StringComparison.OrdinalIgnoreCase)
                ? PermissionStatus.Denied
                : PermissionStatus.Granted;

        /// <summary>
        /// The permission type is not looked at: every permission reports the one location setting,
        /// whereas the real method checks the permission it is asked for.
        /// </summary>
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(Setting());

        // The user answers the system's dialog as the setting says.
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(Setting());
    }

    public class Placemark
    {
        public string CountryName { get; set; }
        public string Locality { get; set; }
    }

    public static class Geocoding
    {
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
            Task.FromResult(Enumerable.Empty<Placemark>());
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException() { }
        public FeatureNotSupportedException(string message) : base(message) { }
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
        public FeatureNotEnabledException() { }
        public FeatureNotEnabledException(string message) : base(message) { }
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message) : base(message) { }
    }
}
