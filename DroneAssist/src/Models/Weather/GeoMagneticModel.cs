using System;

namespace DroneAssist.Models.Weather
{
    /// <summary>
    /// The Kp index of one hour; JSON {"dateTime", "kpIndex"} goes through the constructor.
    /// </summary>
    public class GeoMagneticModel
    {
        public GeoMagneticModel(DateTime dateTime, double kpIndex)
        {
            DateTime = dateTime;
            KpIndex = kpIndex;
        }

        public DateTime DateTime { get; }
        public double KpIndex { get; }
    }
}
