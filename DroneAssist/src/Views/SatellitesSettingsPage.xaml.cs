/*
 * Lets the user edit a stored elevation radius with a slider: the constructor seeds the slider
 * from the preference, and each slider change writes the value back, while the view model handles
 * its own teardown when the page disappears.
 */
using System;
using DroneAssist.Helpers;
using DroneAssist.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    public partial class SatellitesSettingsPage : ContentPage
    {
        private SatellitesSettingsViewModel vm;

        public SatellitesSettingsPage()
        {
            InitializeComponent();

            vm = new SatellitesSettingsViewModel();

            BindingContext = vm;
            Consts.TrackEvent("open_sattelites_settings");

            MaskSlider.Value = PreferencesHelper.ElevationRadius;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            vm.OnDisappearing();
        }

        private void MaskSlider_ValueChanged(System.Object sender, Xamarin.Forms.ValueChangedEventArgs e)
        {
            // The cast truncates fractional slider values, so 12.8 is stored as 12.
            PreferencesHelper.ElevationRadius = (int)e.NewValue;
        }
    }
}
