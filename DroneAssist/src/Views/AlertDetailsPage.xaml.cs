/*
 * Displays one weather alert by wrapping it in a view model for the page's XAML bindings, then
 * reports an "open_alert_details" event through Consts.TrackEvent.
 */
using DroneAssist.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertDetailsPage : ContentPage
    {
        private AlertDetailsViewModel vm;
        public AlertDetailsPage(Models.Weather.Alert alert)
        {
            InitializeComponent();
            vm = new AlertDetailsViewModel(alert);

            // Assigned after InitializeComponent, so the bindings that XAML declares resolve
            // against this alert's view model.
            BindingContext = vm;

            Consts.TrackEvent("open_alert_details");
        }
    }
}
