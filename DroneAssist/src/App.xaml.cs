/*
 * Sets up the application object and its first page, then handles the app's lifecycle and
 * home-screen shortcut. After XAML and InitManager initialization, the constructor chooses the
 * first page by UI culture and welcome state, registers a shortcut and subscribes to shortcut
 * taps. The lifecycle overrides count launches and request a store review on launches two through
 * five. They start the compass on start and resume only while the preference enables it, and stop
 * it on sleep. A shortcut tap opens an email draft to the developer addresses on the main thread.
 */
using System;
using DroneAssist.Common;
using static DroneAssist.Common.Enums;
using DroneAssist.Helpers;
using DroneAssist.Interfaces;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using DroneAssist.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.StoreReview;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace DroneAssist
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // InitManager.Init runs after the XAML resources load and before any page is
            // constructed.
            InitManager.Init(this);

            // A UI culture listed in Consts.RussianLanguageCulture skips the welcome flow and
            // opens MainPage. Any other culture sees WelcomePage until
            // PreferencesHelper.IsWelcomeEnd is true.
            if (Consts.IsVisibleForOnlyRussia)
            {
                MainPage = new MainPage();
            }
            else
            {
                if (!PreferencesHelper.IsWelcomeEnd)
                {
                    MainPage = new WelcomePage();
                }
                else
                {
                    MainPage = new MainPage(); 
                }
            }
            CreateShortcut();

            // The subscription is made per App instance; the handler below unsubscribes a stale
            // instance once Current has been replaced.
            AppActions.OnAppAction += AppActions_OnAppAction;
        }

        protected override void OnStart()
        {
            // The counter is incremented before the check, so the first launch reads 1 and gets no
            // prompt. Launches 2, 3, 4 and 5 each request a review, and later launches do not.
            PreferencesHelper.LaunchCount++;
            if (PreferencesHelper.LaunchCount == 2 || PreferencesHelper.LaunchCount == 3 || PreferencesHelper.LaunchCount == 4 || PreferencesHelper.LaunchCount == 5)
            {
                CrossStoreReview.Current.RequestReview(false);
            }
            if (PreferencesHelper.IsCompasEnabled)
            {
                CompassService.StartCompass();
            }
        }

        protected override void OnSleep()
        {
            // The compass is stopped on every sleep; OnResume restarts it only if the preference
            // is still on.
            CompassService.StopCompass();
        }

        protected override void OnResume()
        {
            if (PreferencesHelper.IsCompasEnabled)
            {
                CompassService.StartCompass();
            }
        }

        private async void CreateShortcut()
        {
            // Platforms without app actions throw FeatureNotSupportedException, which is swallowed
            // so startup continues without the shortcut.
            try
            {
                await AppActions.SetAsync(new AppAction("app_wrong", LocalizeResource.WhatsWrong, LocalizeResource.LeaveFeedback, "heart"));
            }
            catch (FeatureNotSupportedException)
            {

            }
        }

        /// <summary>
        /// The action id is not checked, so a tap on any app action starts the feedback flow.
        /// </summary>
        private void AppActions_OnAppAction(object sender, AppActionEventArgs e)
        {
            // When the app is running, detect if we are not the current Application, if so, detach event handler.
            if (Current != this && Current is App app)
            {
                AppActions.OnAppAction -= app.AppActions_OnAppAction;
                return;
            }

            // Always invoke UI logic on the main thread
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                Consts.TrackEvent("shortcut_feedback");
                // Every failure from Email.ComposeAsync is caught (an unexpected one is reported),
                // so the shortcut never shows an error.
                try
                {
                    var message = new EmailMessage
                    {
                        Subject = "Drone Forecast Feedback",
                        To = Consts.DeveloperMails
                    };
                    await Email.ComposeAsync(message);
                }
                catch (FeatureNotSupportedException)
                {

                }
                catch (Exception ex)
                {
                    Consts.AnalyticsService.ReportError(ex);
                }
            });
        }
    }
}
