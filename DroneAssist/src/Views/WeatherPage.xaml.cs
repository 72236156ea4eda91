/*
 * Weather page that holds a WeatherViewModel as its binding context and opens related pages from
 * its buttons. Place search opens modally and is tagged with PlaceSearchInitiator.Weather. Alerts,
 * satellite settings and the wind map are pushed onto the navigation stack instead.
 */
using System;
using DroneAssist.Models;
using DroneAssist.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WeatherPage : ContentPage
    {
        /// <summary>
        /// Kept in a field so OnOpenAlerts can read the view model's current WeatherResponse.
        /// </summary>
        private WeatherViewModel vm;

        public WeatherPage()
        {
            InitializeComponent();
            vm = new WeatherViewModel();
            BindingContext = vm;
        }

        private async void OnOpenSearch(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new PlaceSearchPage(PlaceSearchInitiator.Weather));
        }

        private async void OnOpenAlerts(object sender, EventArgs e)
        {
            // Passes the alerts of the most recent response. If WeatherResponse has not been set
            // yet, reading Alerts throws a NullReferenceException.
            await Navigation.PushAsync(new AlertWeatherPage(vm.WeatherResponse.Alerts));
        }

        private async void OnOpenSatellites(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SatellitesSettingsPage());
        }

        private async void OnOpenWindMap(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new WebWeatherMapPage());
        }
    }
}
