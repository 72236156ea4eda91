// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that hosts the Forms
// application. Its lifecycle sends the app's OnStart (first start), OnSleep (stop) and OnResume (back
// from a stop); the app is shown on the text screen.
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        Application _application;
        bool _started;
        bool _stopped;

        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            _application = application;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_application != null && !_started)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            _stopped = true;
            _application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_stopped)
            {
                _stopped = false;
                _application?.SendResume();
            }
        }
    }
}
