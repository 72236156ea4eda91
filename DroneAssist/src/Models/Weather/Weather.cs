/*
 * Bindable snapshot of the conditions. Each setter raises PropertyChanged only on a real change.
 * Both unit variants of wind, gust, temperature and feels-like are stored separately: nothing here
 * converts one into the other, so whoever fills the model must set both.
 */
namespace DroneAssist.Models.Weather
{
    /// <summary>
    /// The conditions shown for the chosen day and hour, filled by WeatherViewModel.
    /// </summary>
    public class Weather : BaseModel
    {
        private string conditionText;
        private string conditionIconUrl;
        private int cloud;
        /// <summary>
        /// The name is spelled this way, and the bound property shares the spelling.
        /// </summary>
        private double visibilty;
        /// <summary>
        /// Kilometre and mile values arrive as separate fields and are kept side by side.
        /// </summary>
        private double windKph;
        private double windMileph;
        private double gustKph;
        private double gustMileph;
        private int windDegree;
        private double precipitation;
        private double temperatureC;
        private double temperatureF;
        private double feelsLikeC;
        private double feelsLikeF;
        private int humidity;
        private double uv;
        /// <summary>
        /// Sunrise and sunset are kept as display strings, not times.
        /// </summary>
        private string sunrise;
        private string sunset;
        /// <summary>
        /// A flag only; the alert texts themselves are not held here.
        /// </summary>
        private bool alertExist;
        /// <summary>
        /// Kp index of the chosen hour.
        /// </summary>
        private double kpIndex;

        /// <summary>
        /// Assigning an equal value, for example the same text again, raises no event.
        /// </summary>
        public string ConditionText { get => conditionText; set => SetProperty(ref conditionText, value); }
        public string ConditionIconUrl { get => conditionIconUrl; set => SetProperty(ref conditionIconUrl, value); }
        public int Cloud { get => cloud; set => SetProperty(ref cloud, value); }
        public double Visibilty { get => visibilty; set => SetProperty(ref visibilty, value); }
        public double WindKph { get => windKph; set => SetProperty(ref windKph, value); }
        public double WindMileph { get => windMileph; set => SetProperty(ref windMileph, value); }
        public double GustKph { get => gustKph; set => SetProperty(ref gustKph, value); }
        public double GustMileph { get => gustMileph; set => SetProperty(ref gustMileph, value); }
        public int WindDegree { get => windDegree; set => SetProperty(ref windDegree, value); }
        public double Precipitation { get => precipitation; set => SetProperty(ref precipitation, value); }
        public double TemperatureC { get => temperatureC; set => SetProperty(ref temperatureC, value); }
        public double TemperatureF { get => temperatureF; set => SetProperty(ref temperatureF, value); }
        public double FeelsLikeC { get => feelsLikeC; set => SetProperty(ref feelsLikeC, value); }
        public double FeelsLikeF { get => feelsLikeF; set => SetProperty(ref feelsLikeF, value); }
        public int Humidity { get => humidity; set => SetProperty(ref humidity, value); }
        public double Uv { get => uv; set => SetProperty(ref uv, value); }
        public string Sunrise { get => sunrise; set => SetProperty(ref sunrise, value); }
        public string Sunset { get => sunset; set => SetProperty(ref sunset, value); }
        public bool AlertExist { get => alertExist; set => SetProperty(ref alertExist, value); }
        public double KpIndex { get => kpIndex; set => SetProperty(ref kpIndex, value); }
    }
}
