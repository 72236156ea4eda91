/*
 * Code-behind for the settings screen. The constructor creates a SettingsViewModel, binds the page
 * to it and hides the navigation bar. OnAppearing passes each appearance on to that view model.
 * The other methods are UI event handlers that log analytics events, open the store review page,
 * share a link, open external pages or the email composer, and push other pages.
 */
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using DroneAssist.ViewModels;
using Plugin.StoreReview;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        /// <summary>
        /// This one instance is both the BindingContext and the target of OnAppearing, so replacing
        /// it means rebinding as well.
        /// </summary>
        private SettingsViewModel vm;
        public SettingsPage()
        {
            InitializeComponent();
            vm = new SettingsViewModel();
            BindingContext = vm;
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The base call runs first, then the view model refreshes each time the page is shown.
            vm.OnAppearing();
        }

        private void OnRateApp(object sender, EventArgs e)
        {
            Consts.AnalyticsService.TrackEvent("click_rate_app");
            CrossStoreReview.Current.OpenStoreReviewPage("YOUR_STORE_APP_ID");
        }

        private async void OnShareApp(object sender, EventArgs e)
        {
            await ShareService.ShareAppLink();
        }

        private async void OnClickTelegram(object sender, EventArgs e)
        {
            try
            {
                await Browser.OpenAsync("https://t.me/example_channel");
            }
            catch (Exception ex)
            {
                // A failure to open the link is only reported to analytics, and the user sees no
                // message.
                Consts.AnalyticsService.ReportError(ex);
            }
        }
        private async void OnContactDeveloper(object sender, EventArgs e)
        {
            Consts.TrackEvent("contact_developer");
            var message = new EmailMessage()
            {
                Subject = "Drone Forecast",
                To = Consts.DeveloperMails,
            };

            try
            {
                // A device without email support fails quietly. Any other exception goes to error
                // reporting.
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException)
            {
                // Email is not supported on this device
            }
            catch (System.Exception ex)
            {
                Consts.AnalyticsService.ReportError(ex);
            }
        }

        private async void OnRemoveAds(object sender, EventArgs e)
        {
            Consts.TrackEvent("remove_ads_click");
            // The page is shown modally, so it sits outside this page's navigation stack.
            await Navigation.PushModalAsync(new RemoveAdsPage());

        }


        private async void OnSelectPrivacyOrTermsOfUse(object sender, EventArgs e)
        {
            try
            {
                var result = await DisplayActionSheet(null, "Cancel", null, new string[]
                {
                    LocalizeResource.PrivacyPolicy,
                    LocalizeResource.TermsOfuse
                });

                // Cancel or dismissing the sheet gives a result that matches neither title, so
                // nothing opens.
                if (result == LocalizeResource.PrivacyPolicy)
                {
                    await Browser.OpenAsync(LocalizeResource.PrivacyPolicyLink, BrowserLaunchMode.SystemPreferred);
                    return;
                }
                if (result == LocalizeResource.TermsOfuse)
                {
                    await Browser.OpenAsync(LocalizeResource.TermsOfUseLink, BrowserLaunchMode.SystemPreferred);
                }
            }
            catch (Exception)
            {
                // Any exception in the try block shows this alert, including one from the action
                // sheet itself.
                await DisplayAlert("Internet browser not installed", "Please install internet browser", "Ok");
                return;
            }

        }

        private void OnChooseDrone(object sender, EventArgs e)
        {
            // Unlike RemoveAdsPage, this page goes onto the navigation stack.
            Navigation.PushAsync(new ChooseDronePage());
        }
    }
}
