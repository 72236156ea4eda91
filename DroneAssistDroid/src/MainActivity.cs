/*
 * Android entry activity. After base setup it initializes Xamarin.Forms and registers the Android
 * implementations of three analytics interfaces with DependencyService before loading App, so
 * shared code that resolves them during startup finds them.
 */
using Android.App;
using Android.OS;
using DroneAssist.Droid.Services;
using DroneAssist.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DroneAssist.Droid;

[Activity(Theme = "@style/MainTheme")]
public class MainActivity : FormsAppCompatActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        Forms.Init(this, savedInstanceState);
        DependencyService.Register<IAnalytics, AnalyticsService>();
        DependencyService.Register<IFBAnalytics, FacebookAnalyticsService>();
        DependencyService.Register<IFirebaseAnalyticsService, FirebaseAnalyticsServiceImplementation>();
        LoadApplication(new App());
    }
}
