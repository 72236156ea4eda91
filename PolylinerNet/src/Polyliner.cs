/*
 * Converts points to text and back. Coordinates are scaled to integers at five decimal places,
 * each is stored as the change from the previous point, and the base class writes or reads each
 * change as characters.
 */
using PolylinerNet.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace PolylinerNet
{
    public class Polyliner : PolylinerBase, IPolyliner
    {
        public string Encode(List<PolylinePoint> polylinePoints)
        {
            var result = new StringBuilder();
            long previousLatitude = 0L;
            long previousLongitude = 0L;
            foreach (var polylinePoint in polylinePoints)
            {
                // Rounds to the nearest 0.00001 degree, so 38.5 becomes 3850000.
                long latitude = (long)Math.Round(polylinePoint.Latitude * 100000.0);
                long longitude = (long)Math.Round(polylinePoint.Longitude * 100000.0);

                // The first point is measured from zero, and latitude is written before longitude,
                // which is the order Decode reads them back.
                EncodeNextCoordinate(latitude - previousLatitude, result);
                EncodeNextCoordinate(longitude - previousLongitude, result);

                previousLatitude = latitude;
                previousLongitude = longitude;
            }

            return result.ToString();
        }

        public List<PolylinePoint> Decode(string polyline)
        {
            // Each coordinate takes at least one character, so Length / 2 is the largest possible
            // point count.
            var result = new List<PolylinePoint>(polyline.Length / 2);
            int polylineIndex = 0;
            int latitude = 0;
            int longitude = 0;
            while (polylineIndex < polyline.Length)
            {
                latitude += DecodeNextCoordinate(polyline, ref polylineIndex);
                longitude += DecodeNextCoordinate(polyline, ref polylineIndex);
                result.Add(new PolylinePoint(latitude * 0.00001, longitude * 0.00001));
            }

            return result;
        }
    }
}
