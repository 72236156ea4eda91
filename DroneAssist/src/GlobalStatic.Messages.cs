/*
 * Nests string message keys under GlobalStatic.Messages for place selection and filter toggling;
 * each value equals its constant's name.
 */
namespace DroneAssist
{
    public static partial class GlobalStatic
    {
        public static class Messages
        {
            public const string SelectPlaceForWeather = "SelectPlaceForWeather";
            public const string SelectPlaceForMap = "SelectPlaceForMap";
            public const string SelectPlaceForAI = "SelectPlaceForAI";
            public const string ToggleFilterItem = "ToggleFilterItem";
        }
    }
}
