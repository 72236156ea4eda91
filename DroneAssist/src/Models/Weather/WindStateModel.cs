/*
 * One hour's row of the wind table. Speeds are stored as given and converted on every read by
 * Utils.WindSpeedFromKmPerHour. Each instance subscribes to CompassService's heading event.
 * Whenever the heading changes, it re-raises its rotation properties, so the arrows turn with the
 * phone, but only while the compass is running.
 */
using System;
using DroneAssist.Common;
using DroneAssist.Services;

namespace DroneAssist.Models.Weather
{
    /// <summary>
    /// One hour of the wind forecast at 10, 80, 120 and 180 m. Speeds are set in km/h and read in
    /// the chosen speed unit; the arrows follow the compass like the conditions tab's arrow.
    /// </summary>
    public class WindStateModel : BaseModel
    {
        private double? windSpeed10;
        private double? windSpeed80;
        private double? windSpeed120;
        private double? windSpeed180;
        private double northDirection;

        public WindStateModel()
        {
            // Subscribes to a static event, so every new instance starts receiving headings right
            // away.
            CompassService.OnCompassChanged += OnCompassChanged;
        }

        public DateTime DateTime { get; set; }
        public string Date => DateTime.ToString("yyyy-MM-dd");
        public string Time => DateTime.ToString("HH:mm");

        /// <summary>
        /// The setter keeps the raw km/h value; the getter converts at read time, so a unit change
        /// shows up on the next read.
        /// </summary>
        public double? WindSpeed10 { get => Utils.WindSpeedFromKmPerHour(windSpeed10); set => windSpeed10 = value; }
        public double? WindSpeed80 { get => Utils.WindSpeedFromKmPerHour(windSpeed80); set => windSpeed80 = value; }
        public double? WindSpeed120 { get => Utils.WindSpeedFromKmPerHour(windSpeed120); set => windSpeed120 = value; }
        public double? WindSpeed180 { get => Utils.WindSpeedFromKmPerHour(windSpeed180); set => windSpeed180 = value; }

        /// <summary>
        /// Plain auto-properties that raise no change event when set.
        /// </summary>
        public double? WindDirection10 { get; set; }
        public double? WindDirection80 { get; set; }
        public double? WindDirection120 { get; set; }
        public double? WindDirection180 { get; set; }

        /// <summary>
        /// Negated so that a view rotated by it keeps its north mark pointing north as the phone
        /// turns.
        /// </summary>
        public double CompassDirection => -northDirection;
        /// <summary>
        /// Heading plus wind bearing, negated. With the phone heading 30° and the wind at 90°, the
        /// arrow rotates by -120°. A missing direction counts as 0.
        /// </summary>
        public double WindDirectionCompass10 => -(northDirection + (WindDirection10 ?? 0));
        public double WindDirectionCompass80 => -(northDirection + (WindDirection80 ?? 0));
        public double WindDirectionCompass120 => -(northDirection + (WindDirection120 ?? 0));
        public double WindDirectionCompass180 => -(northDirection + (WindDirection180 ?? 0));

        private void OnCompassChanged(object sender, double direction)
        {
            // An unchanged heading triggers no rebinding.
            if (northDirection == direction)
                return;
            northDirection = direction;
            // All five rotations depend on northDirection, so each must be notified.
            foreach (var name in new[] { nameof(CompassDirection), nameof(WindDirectionCompass10), nameof(WindDirectionCompass80), nameof(WindDirectionCompass120), nameof(WindDirectionCompass180) })
                OnPropertyChanged(name);
        }
    }
}
