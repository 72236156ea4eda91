/*
 * Launcher activity that shows a splash layout with a fixed title, starts MainActivity as soon as
 * it resumes, and finishes itself. NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace DroneAssist.Droid;

[Activity(Theme = "@style/MainTheme.Splash", MainLauncher = true, NoHistory = true)]
public class SplashActivity : AppCompatActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // The layout and the title view are looked up by raw numeric resource IDs rather than by
        // Resource constants.
        SetContentView(2131427480);

        TextView title = FindViewById<TextView>(2131231196);

        title.Text = "Drone Forecast";
    }

    protected override void OnResume()
    {
        base.OnResume();

        StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        this.Finish();
    }

}
