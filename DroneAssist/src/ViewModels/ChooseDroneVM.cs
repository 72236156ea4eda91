/*
 * Fills a drone list for a chooser screen from JSON loaded through FileHelper. The constructor
 * starts the load without awaiting it, so Drones is empty at first and fills in once the load
 * finishes.
 */
using DroneAssist.Common;
using DroneAssist.Models;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace DroneAssist.ViewModels
{
    public class ChooseDroneVM : BaseViewModel
    {
        public ObservableCollection<DroneModel> Drones
        {
            get { return _drones; }
            set { SetProperty(ref _drones, value); }
        }
        private ObservableCollection<DroneModel> _drones = new ObservableCollection<DroneModel>();

        public ChooseDroneVM()
        {
            ReadDrones();
        }

        

        private async Task ReadDrones()
        {
            var drones = await FileHelper.LoadDronesFromJsonAsync();
            // Clears and refills the same instance rather than replacing it, so bound views
            // receive a change notification for each item.
            Drones.Clear();
            foreach (var drone in drones)
            {
                Drones.Add(drone);
            }
        }
    }
}
