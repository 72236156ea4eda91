/*
 * Modal page of filter switches for map marks. Once the page has appeared, each toggle writes its
 * item's state into the shared GlobalStatic.MapMarkIsFiltered, keyed by item Id, and sends
 * "ToggleFilterItem". Closing saves that map to PreferencesHelper.FilterSettings and pops the
 * page.
 */
using System;
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceMarkFilterPage : ContentPage
    {
        private PlaceMarkFilterViewModel vm;
        /// <summary>
        /// Toggled events before OnAppearing are ignored, so switch values set while the page is
        /// built aren't treated as user changes.
        /// </summary>
        private bool isInitPage;
        private bool isCloseClick;

        public PlaceMarkFilterPage()
        {
            InitializeComponent();
            vm = BindingContext as PlaceMarkFilterViewModel;
        }

        private void OnClose(object sender, EventArgs e)
        {
            if (!isCloseClick)
            {
                // Set before popping so repeated taps save and pop only once; it is never reset.
                isCloseClick = true;
                PreferencesHelper.FilterSettings = GlobalStatic.MapMarkIsFiltered;
                Navigation.PopModalAsync();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            isInitPage = true;
        }

        private void FilterItemToggled(object sender, ToggledEventArgs e)
        {
            if (!isInitPage)
                return;

            // The FilterItem comes from the switch's parent's binding context; any other context
            // is skipped.
            var item = (sender as Switch).Parent.BindingContext as FilterItem;
            if (item != null)
            {
                GlobalStatic.MapMarkIsFiltered[item.Id] = item.IsToggled;
                MessagingCenter.Send(item, "ToggleFilterItem");
            }
        }
    }
}
