/*
 * Newtonsoft shapes for the weather API's forecast answer. Lower-case members match the JSON keys
 * directly, and Alert members rely on Newtonsoft's case-insensitive name matching. The exception
 * is desc, mapped explicitly. A few computed members get values ready for display: an absolute
 * icon address, sunrise and sunset in the phone's time format, and visibility flags for optional
 * alert text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace DroneAssist.Models.Weather
{
    /// <summary>
    /// The forecast.json answer of the weather API; members keep its JSON names.
    /// </summary>
    public class WeatherResponse
    {
        public Current current { get; set; }
        public Forecast forecast { get; set; }
        public Alerts Alerts { get; set; }
    }

    public class WeatherCondition
    {
        public string text { get; set; }
        public string icon { get; set; }
        /// <summary>
        /// An icon given as a protocol-relative address, starting with "//", gets "https:" in
        /// front. Null and any other form pass through unchanged.
        /// </summary>
        public string iconUrl => icon != null && icon.StartsWith("//") ? "https:" + icon : icon;
    }

    public class Current
    {
        public double temp_c { get; set; }
        public double temp_f { get; set; }
        public WeatherCondition condition { get; set; }
        public double wind_kph { get; set; }
        public double wind_mph { get; set; }
        public int wind_degree { get; set; }
        public double precip_mm { get; set; }
        public int humidity { get; set; }
        public int cloud { get; set; }
        public double feelslike_c { get; set; }
        public double feelslike_f { get; set; }
        public double vis_km { get; set; }
        public double uv { get; set; }
        public double gust_kph { get; set; }
        public double gust_mph { get; set; }
    }

    /// <summary>
    /// An hourly entry has the same fields as the current conditions.
    /// </summary>
    public class Hour : Current
    {
    }

    public class Astro
    {
        public string sunrise { get; set; }
        public string sunset { get; set; }

        /// <summary>
        /// The place's local time ("05:53 AM") in the phone's short time format.
        /// </summary>
        public string LocalSunrise => ToShortTime(sunrise);
        public string LocalSunset => ToShortTime(sunset);

        private static string ToShortTime(string time)
        {
            // The text is parsed invariantly, then printed in the current culture; in a 24-hour
            // culture "07:30 PM" becomes "19:30". Text that cannot be parsed is returned as it
            // came.
            return DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value)
                ? value.ToString("t") : time;
        }
    }

    public class Forecastday
    {
        public Astro astro { get; set; }
        public List<Hour> hour { get; set; }
    }

    public class Forecast
    {
        public List<Forecastday> forecastday { get; set; }
    }

    public class Alerts
    {
        public List<Alert> Alert { get; set; }
    }

    public class Alert
    {
        public string Headline { get; set; }
        public string MsgType { get; set; }
        public string Areas { get; set; }
        public string Event { get; set; }
        public string Note { get; set; }
        public DateTime Effective { get; set; }
        public DateTime Expires { get; set; }
        [JsonProperty("desc")]
        public string Description { get; set; }
        public string Instruction { get; set; }

        /// <summary>
        /// Null and empty both hide the row.
        /// </summary>
        public bool IsAreasVisible => !string.IsNullOrEmpty(Areas);
        public bool IsNoteVisible => !string.IsNullOrEmpty(Note);
        public bool IsInstructionVisible => !string.IsNullOrEmpty(Instruction);
    }
}
