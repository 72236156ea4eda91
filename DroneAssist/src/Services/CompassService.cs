using System;
using Xamarin.Essentials;

namespace DroneAssist.Services
{
    /// <summary>
    /// Runs the phone's compass and reports the heading to magnetic north in degrees.
    /// </summary>
    public static class CompassService
    {
        public static event EventHandler<double> OnCompassChanged;

        static CompassService()
        {
            Compass.ReadingChanged += (sender, e) => OnCompassChanged?.Invoke(null, e.Reading.HeadingMagneticNorth);
        }

        public static void StartCompass()
        {
            if (!Compass.IsMonitoring)
                Compass.Start(SensorSpeed.UI);
        }

        public static void StopCompass()
        {
            if (Compass.IsMonitoring)
                Compass.Stop();
        }
    }
}
