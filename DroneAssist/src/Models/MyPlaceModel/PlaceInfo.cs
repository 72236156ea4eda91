using Xamarin.Forms.GoogleMaps;

namespace DroneAssist.Models.MyPlaceModel
{
    /// <summary>
    /// A place of the app's own no-fly data: {"id", "name", "subtitle", "lat", "lon", "polyline",
    /// "placeType": {"id", "name"}}; a restricted zone carries its outline as an encoded polyline.
    /// </summary>
    public class PlaceInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Subtitle { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string Polyline { get; set; }
        public PlaceType PlaceType { get; set; }
        public Position Position => new Position(Lat, Lon);
    }

    public class PlaceType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
