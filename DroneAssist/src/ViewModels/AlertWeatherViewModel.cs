/*
 * Lists the weather alerts and opens a details page for the one tapped.
 */
using System.Collections.Generic;
using DroneAssist.Models.Weather;
using DroneAssist.Views;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
    public class AlertWeatherViewModel : BaseViewModel
    {
        public AlertWeatherViewModel(Alerts alerts)
        {
            AlertList = alerts.Alert;
            AlertTapCommand = new Command<Alert>(OnAlertTap);
        }

        public List<Alert> AlertList { get; }
        public Command AlertTapCommand { get; }
        /// <summary>
        /// Must be set by the page before any tap, because OnAlertTap pushes through it.
        /// </summary>
        public INavigation Navigation { get; set; }

        private async void OnAlertTap(Alert alert)
        {
            await Navigation.PushAsync(new AlertDetailsPage(alert));
        }
    }
}
