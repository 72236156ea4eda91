using System.Linq;
using DroneAssist.Helpers;
using Xamarin.Essentials;

namespace DroneAssist.Models.Place
{
    /// <summary>
    /// A place found by the place search; kept in the favourites as JSON.
    /// </summary>
    public class PlaceInfo : BaseModel
    {
        public long PlaceId { get; set; }
        public string Address { get; set; }
        public Location Location { get; set; }
        public double Latitude => Location?.Latitude ?? 0;
        public double Longitude => Location?.Longitude ?? 0;
        public bool IsFavourited => PreferencesHelper.FavouritePlaces.Any(p => p.PlaceId == PlaceId);

        public void Update()
        {
            OnPropertyChanged(nameof(IsFavourited));
        }
    }
}
