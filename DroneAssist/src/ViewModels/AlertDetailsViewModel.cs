/*
 * Holds one weather alert for its details page to bind to.
 */
using DroneAssist.Models.Weather;

namespace DroneAssist.ViewModels
{
    public class AlertDetailsViewModel : BaseViewModel
    {
        public AlertDetailsViewModel(Alert alert)
        {
            AlertInfo = alert;
        }

        public Alert AlertInfo { get; }
    }
}
