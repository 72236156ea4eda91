/*
 * Runs the onboarding carousel: the constructor installs the item template built by
 * CreateWelcomeItemView and sets a WelcomeViewModel as binding context. While the page is visible
 * it listens for the view model's ClosePage event. That event and the close button both log an
 * event, mark onboarding finished in preferences and replace the main page. The Next button
 * scrolls forward one item until position 3, where it starts the view model's purchase instead.
 */
using System;
using DroneAssist.Helpers;
using DroneAssist.Services;
using DroneAssist.ViewModels;
using Xamarin.Forms;

namespace DroneAssist.Views
{
    public partial class WelcomePage : ContentPage
    {
        public WelcomeViewModel vm { get; set; }
        private bool isClickedClose;

        public WelcomePage()
        {
            this.InitializeComponent();
            WelcomeCarousel.ItemTemplate = new DataTemplate(CreateWelcomeItemView);
            this.vm = new WelcomeViewModel();
            this.BindingContext = this.vm;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribed here and removed in OnDisappearing, so each appearance adds exactly one
            // handler and a hidden page ignores ClosePage.
            this.vm.ClosePage += this.OnClosePage;

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the tracking request runs on every appearance, and the preference records
                // that a request was made.
                DependencyService.Get<ITrackingService>().RequestAppTracking();
                PreferencesHelper.IsAppTrackingRequest = true;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.vm.ClosePage -= this.OnClosePage;
        }

        private void OnClosePage()
        {
            Consts.TrackEvent("close_welcome_page");
            PreferencesHelper.IsWelcomeEnd = true;
            // Replacing MainPage discards the welcome page entirely, so no navigation back to it
            // is possible.
            Application.Current.MainPage = new MainPage();
        }

        private async void OnNext(object sender, EventArgs e)
        {
            // At position 3 the purchase runs. From 0 to 2 the carousel scrolls one step, for
            // example from 1 to 2.
            if (WelcomeCarousel.Position == 3)
                await this.vm.Purchase();
            else
                WelcomeCarousel.ScrollTo(WelcomeCarousel.Position + 1);
        }

        private void OnClose(object sender, EventArgs e)
        {
            // The flag lets repeated taps close only once and is never reset. Closing through the
            // view model's ClosePage event does not set it.
            if (!this.isClickedClose)
            {
                this.isClickedClose = true;
                this.OnClosePage();
            }
        }
    }
}
