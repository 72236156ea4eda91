/*
 * Code-behind for a modal filter page that closes itself by popping the modal stack and ignores
 * switch toggles raised before it first appears.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace DroneAssist.Views
{
    public partial class AirMapFilterPage
    {
        /// <summary>
        /// False until OnAppearing runs; nothing resets it, so it stays true after the page
        /// disappears.
        /// </summary>
        bool _isInitPage;

        public AirMapFilterPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _isInitPage = true;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        async void OnClose(object sender, EventArgs e)
        {
            // Only works if this page was pushed modally.
            await Navigation.PopModalAsync();
        }

        void FilterItemToggled(object sender, ToggledEventArgs e)
        {
            if (!_isInitPage)
            {
                return;
            }
            
            var bindingContext = (sender as Switch).Parent.BindingContext;
        }
    }
}
