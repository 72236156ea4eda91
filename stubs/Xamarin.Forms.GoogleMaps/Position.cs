// Stand-in for Xamarin.Forms.GoogleMaps Position, Distance, MapSpan, MapRegion and CameraPosition:
// places and areas on the earth as the map works with them.
using System;

namespace Xamarin.Forms.GoogleMaps
{
    public readonly struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90), 90);
            Longitude = Math.Min(Math.Max(longitude, -180), 180);
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString() => FormattableString.Invariant($"{Latitude:0.#####},{Longitude:0.#####}");
    }

    public readonly struct Distance
    {
        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }
        public double Kilometers => Meters / 1000;

        public static Distance FromMeters(double meters) => new Distance(meters);
        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000);
    }

    public sealed class MapSpan
    {
        // Meters in one degree of latitude (the earth's circumference / 360).
        const double MetersPerDegree = 40075016.686 / 360;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 0), 90);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 0), 180);
        }

        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }

        static double MetersPerLongitudeDegree(Position at) => MetersPerDegree * Math.Cos(at.Latitude * Math.PI / 180);

        public Distance Radius => new Distance(Math.Min(LatitudeDegrees * MetersPerDegree, LongitudeDegrees * MetersPerLongitudeDegree(Center)) / 2);

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) =>
            new MapSpan(center, 2 * radius.Meters / MetersPerDegree, 2 * radius.Meters / Math.Max(MetersPerLongitudeDegree(center), 1));
    }

    public sealed class MapRegion
    {
        public MapRegion(Position nearLeft, Position nearRight, Position farLeft, Position farRight)
        {
            NearLeft = nearLeft;
            NearRight = nearRight;
            FarLeft = farLeft;
            FarRight = farRight;
        }

        public Position NearLeft { get; }
        public Position NearRight { get; }
        public Position FarLeft { get; }
        public Position FarRight { get; }

        public override string ToString() => $"{NearLeft} .. {FarRight}";
    }

    /// <summary>
    /// This stub's camera position holds only a target and a zoom, while the library's camera
    /// position also carries a bearing and a tilt.
    /// </summary>
    public sealed class CameraPosition
    {
        public CameraPosition(Position target, double zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public Position Target { get; }
        public double Zoom { get; }
    }
}
