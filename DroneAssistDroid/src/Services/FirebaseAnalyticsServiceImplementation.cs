/*
 * Logs app events to Firebase Analytics, either without parameters or with one parameter whose
 * value is sent as a string.
 */
using Android.OS;
using DroneAssist.Interfaces;
using Firebase.Analytics;
using Xamarin.Essentials;

namespace DroneAssist.Droid.Services;

public class FirebaseAnalyticsServiceImplementation : IFirebaseAnalyticsService
{

    FirebaseAnalytics firebaseAnalytics;

    public FirebaseAnalyticsServiceImplementation()
    {
        // The instance is taken once from Platform.AppContext, so Xamarin.Essentials must have its
        // context before this object is constructed.
        firebaseAnalytics = FirebaseAnalytics.GetInstance(Platform.AppContext);
    }

    public void TrackEvent(string eventName)
    {
        firebaseAnalytics.LogEvent(eventName, null);
    }

    public void TrackEvent(string eventName, string parameter, object value)
    {
        var bundle = new Bundle();

        bundle.PutString(parameter, value.ToString());

        firebaseAnalytics.LogEvent(eventName, bundle);
    }
}
