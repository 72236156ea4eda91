/*
 * Declares async weather lookups for a number of days, by coordinates or by city name.
 */
using System.Threading.Tasks;
using DroneAssist.Models.Weather;

namespace DroneAssist.Interfaces
{
    public interface IWeatherService
    {
        Task<WeatherResponse> GetWeather(double lat, double lon, int days);
        Task<WeatherResponse> GetWeather(string cityName, int days);
    }
}
