/*
 * Round-trips four points through Polyliner.Encode and Decode, including southern, western and
 * near-zero coordinates, and checks each coordinate to five decimal places and that re-encoding
 * the decoded list gives the same string.
 */
using System.Collections.Generic;
using PolylinerNet;
using Xunit;

namespace DroneAssist.Tests
{
    public class PolylinerTests
    {
        [Fact]
        public void DecodingAnEncodedPolylineGivesBackItsPointsAndEncodesToTheSameString()
        {
            var polyliner = new Polyliner();
            var points = new List<PolylinePoint>
            {
                new PolylinePoint(55.75222, 37.61556),
                new PolylinePoint(55.75001, 37.62012),
                new PolylinePoint(-33.86785, 151.20732),
                new PolylinePoint(0.00001, -0.00001)
            };

            string encoded = polyliner.Encode(points);
            List<PolylinePoint> decoded = polyliner.Decode(encoded);

            Assert.Equal(points.Count, decoded.Count);
            for (int i = 0; i < points.Count; i++)
            {
                Assert.Equal(points[i].Latitude, decoded[i].Latitude, 5);
                Assert.Equal(points[i].Longitude, decoded[i].Longitude, 5);
            }
            // Equal strings show that decoding loses nothing the encoder keeps, so the two
            // directions agree exactly.
            Assert.Equal(encoded, polyliner.Encode(decoded));
        }
    }
}
