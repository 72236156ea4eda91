/*
 * On iOS, asks for app tracking permission when the page appears and records that it asked; a
 * later "RequestComplete" message swaps the app's root page for MainPage.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using DroneAssist.Helpers;
using DroneAssist.Services;
using Xamarin.Forms.Xaml.Diagnostics;

namespace DroneAssist.Views
{
    public partial class RequestTrackingPage : ContentPage
    {
        public RequestTrackingPage()
        {
            InitializeComponent();

            MessagingCenter.Subscribe<object>(this, "RequestComplete", OnComplete);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (Device.RuntimePlatform == "iOS")
            {
                DependencyService.Get<ITrackingService>().RequestAppTracking();
                // Set right after the request call, without waiting for the user's answer.
                PreferencesHelper.IsAppTrackingRequest = true;
            }
        }

        private void OnComplete(object obj)
        {
            // The message may arrive off the UI thread, so the root page is replaced on the main
            // thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Application.Current.MainPage = new MainPage();
            });
        }
    }
}
