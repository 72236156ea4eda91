/*
 * Hourly forecast arrays. Index i of every list belongs to time[i], so the lists are parallel and
 * are read together.
 */
using System.Collections.Generic;

namespace DroneAssist.Models.Weather
{
    /// <summary>
    /// The hourly wind forecast answer; members keep its JSON names, time is unix seconds.
    /// </summary>
    public class ExtendWeatherResponse
    {
        public Hourly hourly { get; set; }
    }

    public class Hourly
    {
        public List<long> time { get; set; }
        /// <summary>
        /// Nullable elements let an hour with a missing value deserialize without failing.
        /// </summary>
        public List<double?> temperature_2m { get; set; }
        public List<double?> freezinglevel_height { get; set; }
        public List<double?> cloudcover { get; set; }
        public List<double?> windspeed_10m { get; set; }
        public List<double?> windspeed_80m { get; set; }
        public List<double?> windspeed_120m { get; set; }
        public List<double?> windspeed_180m { get; set; }
        public List<double?> winddirection_10m { get; set; }
        public List<double?> winddirection_80m { get; set; }
        public List<double?> winddirection_120m { get; set; }
        public List<double?> winddirection_180m { get; set; }
        public List<double?> windgusts_10m { get; set; }
    }
}
