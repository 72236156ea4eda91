using System.Collections.Generic;
using DroneAssist.Models.Weather;

namespace DroneAssist.Models
{
    /// <summary>
    /// The space-weather answer of the app's server: satellites in view per system and the Kp
    /// index per day and hour.
    /// </summary>
    public class SpaceForecastData
    {
        public int GpsCount { get; set; }
        public int GlonasCount { get; set; }
        public int GalileoCount { get; set; }
        public int BeidouCount { get; set; }
        public List<List<GeoMagneticModel>> KpIndex { get; set; }
    }
}
