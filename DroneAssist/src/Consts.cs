/*
 * Holds app-wide constants and lazily resolved analytics services. Each analytics property fetches
 * its implementation from DependencyService on first access and caches it in a private static
 * field. TrackEvent sends one event to two of those services through null-conditional calls, so an
 * unresolved service is skipped. The culture check and the contact list are evaluated anew on each
 * property read.
 */
using DroneAssist.Interfaces;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace DroneAssist
{
    public class Consts
    {
        /// <summary>
        /// Multiply kilometres by this factor to get miles, e.g. 10 km × 0.62137 = 6.2137 mi.
        /// </summary>
        public const double KmToMileConversion = 0.62137;

        public const string AppBundle = "YOUR_APP_STORE_ID";
        public const string AndroidPackage = "com.drone.assist";
        public const string AppHudApiKey = "YOUR_APPHUD_API_KEY";
        public const string Part107AppLink = "https://play.google.com/store/apps/details?id=com.part107.faa.exam";
        /// <summary>
        /// This key is chosen once, at type initialization: iOS gets the first key and every other
        /// platform the second.
        /// </summary>
        public static readonly string GoogleApiKey = Device.RuntimePlatform == Device.iOS ? "YOUR_IOS_GOOGLE_API_KEY" : "YOUR_ANDROID_GOOGLE_API_KEY";

        private static IFBAnalytics _fBAnalyticsService;
        private static IAnalytics _analyticsService;
        private static IFirebaseAnalyticsService _firebaseAnalyticsService;
        /// <summary>
        /// If DependencyService.Get returns null, nothing is cached and the lookup repeats on the
        /// next access.
        /// </summary>
        public static IFBAnalytics FBAnalyticsService => _fBAnalyticsService ?? (_fBAnalyticsService = DependencyService.Get<IFBAnalytics>());
        public static IAnalytics AnalyticsService => _analyticsService ?? (_analyticsService = DependencyService.Get<IAnalytics>());
        public static IFirebaseAnalyticsService FirebaseAnalyticsService => _firebaseAnalyticsService ?? (_firebaseAnalyticsService = DependencyService.Get<IFirebaseAnalyticsService>());

        public static void TrackEvent(string eventName)
        {
            AnalyticsService?.TrackEvent(eventName);
            FirebaseAnalyticsService?.TrackEvent(eventName);
        }
        /// <summary>
        /// This overload reports only on iOS and only to AnalyticsService; on other platforms the
        /// call does nothing.
        /// </summary>
        public static void TrackEvent(string eventName, string param, string value)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                AnalyticsService?.TrackEvent(eventName, param, value);
            }
        }

        public const string WeatherApiKey = "YOUR_WEATHER_API_KEY";
        public const string YandexAppMetricaKey = "YOUR_APPMETRICA_API_KEY";

        /// <summary>
        /// CurrentUICulture.Name is matched exactly and case-sensitively against
        /// RussianLanguageCulture, so a neutral culture name or another region does not qualify.
        /// </summary>
        public static bool IsVisibleForOnlyRussia
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                return RussianLanguageCulture.Contains(culture.Name);
            }
        }

        public static List<string> DeveloperMails
        {
            get
            {
                // A new list is built on each read, so a caller that modifies the result does not
                // affect later reads.
                List<string> developerMails = new List<string>();
                developerMails.Add("support@droneapp.example");
                return developerMails;
            }
        }

        /// <summary>
        /// This is a mutable static list; adding a culture name to it widens
        /// IsVisibleForOnlyRussia.
        /// </summary>
        public static List<string> RussianLanguageCulture = new List<string>(new string[1]
        {
            "ru-RU"
        });


        public const string ApiPlacesAddress = "https://places.example:8890/api/nfz";
        public const string ApiNearPlacesAddress = "https://places.example:8890/api/nfz/GetNearPlaces";

        public static string AppLink
        {
            get
            {
                return "https://redirect.appmetrica.yandex.com/serve/YOUR_APPMETRICA_TRACKING_ID";
            }
        }

        public const string OpenAdsiOS = "YOUR_ADMOB_OPEN_ADS_UNIT_ID";
    }
}
