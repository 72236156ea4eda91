/*
 * Code-behind for a modal search page that creates and binds a view model from the initiator,
 * focuses the entry on appearing, and makes the clear button either empty the search or close the
 * page.
 */
using System;
using DroneAssist.ViewModels;
using Xamarin.Forms;

namespace DroneAssist.Views
{
    public partial class PlaceSearchPage
    {
        PlaceSearchViewModel vm;

        public PlaceSearchPage(Models.PlaceSearchInitiator initiator)
        {
            InitializeComponent();

            vm = new PlaceSearchViewModel(initiator);
            BindingContext = vm;
        }

        /// <summary>
        /// Set before the pop so repeated taps while the pop is pending do not pop again; it is
        /// never reset.
        /// </summary>
        bool isCloseClick;

        protected override void OnAppearing()
        {
            base.OnAppearing();

            PlaceSearchEntry.Focus();
        }

        /// <summary>
        /// A tap with text clears it and refocuses, while a tap on an empty entry closes the modal.
        /// </summary>
        async void ClearPlaceSearchEntry(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(PlaceSearchEntry.Text))
            {
                vm.ClearSearch();
                PlaceSearchEntry.Focus();
            }
            else if(!isCloseClick)
            {
                try
                {
                    isCloseClick = true;
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                }
                catch(Exception ex)
                {
                    // Pop failures are reported here instead of escaping the async void handler.
                    Consts.AnalyticsService.ReportError(ex);
                }
            }
        }
    }
}
