/*
 * Shows the given weather alerts by wrapping them in a view model, binding it to the XAML, and
 * recording an "open_alerts" event.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DroneAssist.Services;
using DroneAssist.ViewModels;
using DroneAssist.Models.Weather;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertWeatherPage : ContentPage
    {
        private AlertWeatherViewModel VM;
        public AlertWeatherPage(Alerts alerts)
        {
            InitializeComponent();

            VM = new AlertWeatherViewModel(alerts);
            VM.Navigation = Navigation;
            // Navigation is set before binding, so the view model already has it when the bindings
            // first read it.
            BindingContext = VM;

            Consts.TrackEvent("open_alerts");
        }
    }
}
