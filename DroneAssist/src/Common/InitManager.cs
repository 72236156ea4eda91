/*
 * Runs startup setup. It stores the App, starts OneSignal push handling with a click handler, and
 * initializes the DIPS UI library. It then applies a dark or light resource theme and keeps
 * following later system theme changes. Init must run before any theme change arrives, because the
 * theme handlers use the stored App.
 */
using DIPS.Xamarin.UI;
using DroneAssist.Helpers;
using DroneAssist.Themes;
using DroneAssist.ViewModels;
using DroneAssist.Views;
using Newtonsoft.Json;
using OneSignalSDK.DotNet;
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using System.Threading.Tasks;
using System.Linq;
using OneSignalSDK.DotNet.Core.Notifications;

namespace DroneAssist.Common
{
    public class InitManager
    {
        /// <summary>
        /// Assigned by Init and read by SetTheme on every theme change.
        /// </summary>
        static App _app;

        public InitManager()
        {
        }

        public static void Init(App app)
        {
            _app = app;

            OneSignal.Initialize("ONESIGNAL_APP_ID");

            OneSignal.Notifications.Clicked += Notifications_Clicked;
            OneSignal.Notifications.RequestPermissionAsync(true);
            DIPS.Xamarin.UI.Library.Initialize();

            SetTheme(_app.RequestedTheme);
            _app.RequestedThemeChanged += OnThemeChanged;
        }

        private static void Notifications_Clicked(object sender, NotificationClickedEventArgs e)
        {
            Consts.TrackEvent("push_click");
            var data = e.Notification.AdditionalData;

            ///Section of the handle notification
            if (data != null && data.ContainsKey("offer"))
            {
                var push_type = data["offer"];

                // Pushes the remove-ads page modally on the main thread after a 100 ms delay.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await Task.Delay(100);

                    // Uses the first tab's navigation stack when the main page is a MainPage whose
                    // first child is a NavigationPage. Otherwise it falls back to the main page's
                    // own navigation.
                    var navPage = (Application.Current.MainPage as MainPage)?.Children.FirstOrDefault() as NavigationPage;
                    await (navPage?.Navigation ?? Application.Current.MainPage.Navigation).PushModalAsync(new RemoveAdsPage());
                });
            }
        }

        /// <summary>
        /// Any theme other than Dark, including Unspecified, gets the light resources. The whole
        /// Resources dictionary is replaced each time.
        /// </summary>
        private static void SetTheme(OSAppTheme theme)
        {
            if (theme == OSAppTheme.Dark)
            {
                _app.Resources = new DarkTheme();
            }
            else
            {
                _app.Resources = new LightTheme();
            }
        }

        static void OnThemeChanged(object sender, AppThemeChangedEventArgs e)
        {
            SetTheme(e.RequestedTheme);
        }
    }
}
