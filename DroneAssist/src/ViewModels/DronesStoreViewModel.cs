/*
 * Backs a store page with seven fixed entries, each built from a name, an image address, a link
 * and two further constructor values. The constructor starts downloading every entry's image into
 * FFImageLoading's cache, so banners can appear without a fresh fetch. It then wires a command
 * that opens the tapped entry's link in the external browser. Errors from opening the browser go
 * to the analytics service instead of propagating.
 */
using DroneAssist.Models;
using FFImageLoading;
using System;
using System.Collections.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
    public class DronesStoreViewModel : BaseViewModel
    {
        private ObservableCollection<DroneStoreModel> _dronesList;
        public ObservableCollection<DroneStoreModel> DronesList
        {
            get { return _dronesList; }
            set { SetProperty(ref _dronesList, value); }
        }

        public Command OnTapBannerCommand { get; set; }

        public DronesStoreViewModel()
        {
            // The entries exist only in code; nothing here reads or refreshes them from a service.
            DronesList = new ObservableCollection<DroneStoreModel>
            {
                new DroneStoreModel("DJI Avata",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5407/P17-650_500-EN.jpg",
                                    true, 7, "https://click.dji.com/APn-9fQg4NNlf8PSf0T_aA?pm=ad_image"),

                new DroneStoreModel("DJI Mavic 3",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5112/650_500-EN.jpg",
                                    true, 1, "https://click.dji.com/APUQwJWt0kObQk7g77rC5Q?pm=link"),

                new DroneStoreModel("Mavic Air 2",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5193/DAP-MAVIC_AIR_2-650x500.jpg",
                                    true, 2, "https://click.dji.com/AAtlOVJOHev5oK0vR9ggBg?pm=ad_image"),

                new DroneStoreModel("DJI Mini 2",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5170/DAP-650x500.jpg",
                                    true, 3, "https://click.dji.com/AMojCfQiabxznMFbEFIcag?pm=ad_image"),

                new DroneStoreModel("DJI Air 2S",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5160/DAP-650x500.jpg",
                                    true, 4, "https://click.dji.com/AEM2RdEMx7ugEO_1F4GQRA?pm=ad_image"),

                new DroneStoreModel("DJI Mini 3 Pro",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5311/P33-650_500-EN-10.jpg",
                                    true, 5, "https://click.dji.com/APlK2jG6QYOG01lzL6dT8g?pm=ad_image"),

                new DroneStoreModel("DJI Mini SE",
                                    "https://u.djicdn.com/uploads/ad_image_file/file/5321/DAP-MINI_SE-650x500.jpg",
                                    true, 6, "https://click.dji.com/ALfXPoIOJUPAE-0X7-GTRg?pm=ad_image"),
            };

            foreach (var item in DronesList)
            {
                // Preload only fetches and caches the image, and the loop does not wait for any
                // download to finish.
                ImageService.Instance.LoadUrl(item.ImageUrl).Preload();
            }
            // The generic command passes its parameter as a DroneStoreModel, so the binding must
            // supply the entry itself.
            OnTapBannerCommand = new Command<DroneStoreModel>(OnTapBanner);
        }

        /// <summary>
        /// An exception leaving an async void method cannot be caught by the caller, which is why
        /// the handler catches and reports it itself.
        /// </summary>
        private async void OnTapBanner(DroneStoreModel model)
        {
            try
            {
                // External launch mode hands the link to the system's default browser rather than
                // an in-app view.
                await Browser.OpenAsync(model.Link, BrowserLaunchMode.External);
            }
            catch (Exception ex)
            {
                Consts.AnalyticsService.ReportError(ex);
            }
        }
    }
}
