/*
 * Obtains the device position through Xamarin.Essentials, preferring the cached last known fix and
 * only then requesting a fresh high-accuracy one. When location is disabled or permission is
 * refused, the method returns a (0, 0) location instead of throwing; other errors are rethrown.
 * The permission helper checks the when-in-use status before prompting.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace DroneAssist.Services
{
    public class LocationService
    {
        public async Task<Location> GetLocationAsync()
        {
            Location location;
            try
            {
                location = await Geolocation.GetLastKnownLocationAsync();

                if (location == null)
                {
                   
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest
                        (GeolocationAccuracy.High));
                }
             
                // Location may still be null here if the fresh request returns nothing, and null
                // is then returned to the caller.
                if (location != null)
                    Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                throw fnsEx;
            }
            catch (FeatureNotEnabledException)
            {
                // (0, 0) serves as the no-location marker that
                // ExtendWeatherService.GetWindListAsync checks for.
                return new Location(0,0);
            }
            catch (PermissionException)
            {
                return new Location(0, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return location;
        }

        public async Task<PermissionStatus> CheckAndRequestLocationPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            if (status == PermissionStatus.Granted)
                return status;

            // On iOS, an earlier denial is returned as it is, without prompting again.
            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                return status;
            }

            status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();

            return status;
        }
    }
}
