/*
 * Builds the map page from its compiled XAML and routes taps on map pins to the Map_PinClicked
 * handler.
 */
using DroneAssist.Models;
using DroneAssist.ViewModels;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPage : ContentPage
    {
        public MapPage()
        {
            // Must run before the subscription below, because it creates the map field from the
            // XAML.
            InitializeComponent();

            //pin click event action
            map.PinClicked += Map_PinClicked;
        }
    }
}
