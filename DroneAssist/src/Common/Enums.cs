/*
 * Groups the app's unit choices for speed, distance, height and temperature as nested enums, each
 * with explicit numeric values starting at zero.
 */
namespace DroneAssist.Common
{
    public class Enums
    {
        public enum SpeedUnits
        {
            KmInHours = 0,
            MilesInHour = 1,
            MetersInSeconds = 2
        }

        public enum DistanceUnits
        {
            Km = 0,
            Miles = 1
        }

        public enum HeightUnits
        {
            Meters = 0,
            Feet = 1
        }

        public enum TempUnits
        {
            Celsius = 0,
            Fahrengeit = 1
        }
    }
}
