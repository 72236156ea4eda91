/*
 * Tests whether a map coordinate lies inside the rectangle spanned by a region's far-left and
 * near-right corners.
 */
using Xamarin.Forms.GoogleMaps;

namespace DroneAssist.Common
{
    public static class PositionHelper
    {
        /// <summary>
        /// Checks whether a region contains the given position
        /// </summary>
        public static bool RegionContainPosition(MapRegion region, Position pos)
        {
            if (region == null)
                return false;

            var farleft = region.FarLeft;
            var nearRight = region.NearRight;

            // Min and max sort the corner values, so the result does not depend on which corner
            // holds the larger latitude or longitude.
            var south = System.Math.Min(farleft.Latitude, nearRight.Latitude);
            var north = System.Math.Max(farleft.Latitude, nearRight.Latitude);

            var west = System.Math.Min(farleft.Longitude, nearRight.Longitude);
            var east = System.Math.Max(farleft.Longitude, nearRight.Longitude);

            // The comparisons are strict, so a point exactly on an edge counts as outside. For
            // example, latitude 10 with edges 10 to 20 returns false.
            return pos.Longitude > west && pos.Longitude < east
                    && pos.Latitude > south && pos.Latitude < north;
        }

        public static bool RegionContainPosition(MapRegion region, double lat, double lon)
        {
            return RegionContainPosition(region, new Position(lat, lon));
        }
    }
}
