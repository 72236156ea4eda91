/*
 * Base for view models: a bindable busy flag, plus the subscription state read live from
 * PurchaseManager on each get.
 */
using DroneAssist.Common;
using DroneAssist.Models;

namespace DroneAssist.ViewModels
{
    public class BaseViewModel : BaseModel
    {
        private bool isBusy;

        public bool IsBusy
        {
            get => isBusy;
            set => SetProperty(ref isBusy, value);
        }

        /// <summary>
        /// Raises no change event, so a binding updates only when it is re-read.
        /// </summary>
        public bool IsSubscriptionActive => PurchaseManager.PurchaseExist;
    }
}
