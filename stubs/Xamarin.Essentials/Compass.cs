// Stand-in for Xamarin.Essentials.Compass: while started, the magnetometer reports the heading in
// DEVICE_HEADING (degrees, read at each reading; unset means 0) at the sensor speed's rate, on the
// app's main thread as the phone's sensor callbacks come.
using System;
using System.Globalization;
using System.Threading;
using Android.OS;

namespace Xamarin.Essentials
{
    public enum SensorSpeed
    {
        Default = 0,
        UI = 1,
        Game = 2,
        Fastest = 3
    }

    public readonly struct CompassData
    {
        public CompassData(double headingMagneticNorth)
        {
            HeadingMagneticNorth = headingMagneticNorth;
        }

        public double HeadingMagneticNorth { get; }
    }

    public class CompassChangedEventArgs : EventArgs
    {
        public CompassChangedEventArgs(CompassData reading)
        {
            Reading = reading;
        }

        public CompassData Reading { get; }
    }

    public static class Compass
    {
        static Timer _timer;

        public static event EventHandler<CompassChangedEventArgs> ReadingChanged;

        public static bool IsMonitoring => _timer != null;

        public static void Start(SensorSpeed sensorSpeed)
        {
            if (IsMonitoring)
                throw new InvalidOperationException("Compass has already been started.");
            // Fastest gets the same 20 ms period as Game in this stub, whereas on the phone
            // Fastest asks for readings as fast as the sensor delivers them.
            var interval = new[] { 200, 60, 20, 20 }[(int)sensorSpeed];
            _timer = new Timer(_ => MainThread.BeginInvokeOnMainThread(Report), null, interval, interval);
        }

        public static void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }

        static void Report()
        {
            if (!IsMonitoring)
                return;
            double.TryParse(Environment.GetEnvironmentVariable("DEVICE_HEADING"), NumberStyles.Float, CultureInfo.InvariantCulture, out var heading);
            ReadingChanged?.Invoke(null, new CompassChangedEventArgs(new CompassData(heading)));
        }
    }
}
