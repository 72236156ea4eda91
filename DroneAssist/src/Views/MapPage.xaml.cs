/*
 * Code-behind for a map page that ties a view model and a bottom sheet to a Google map and handles
 * the page's button and tap events. The constructor builds the view model around the map and
 * subscribes to its area-info event, which opens the sheet with the area details, while the legend
 * button opens the same sheet at a different position. LoadData passes appearance on to the view
 * model and, on its first call only, checks location permission to turn on the map's my-location
 * layer. The phone and link handlers report any exception to analytics instead of letting it
 * escape the event handler.
 */
using DIPS.Xamarin.UI.Controls.Sheet;
using DroneAssist.Models;
using DroneAssist.Resources.Localization;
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
        private MapViewModel vm;
        /// <summary>
        /// Set on the first LoadData call, so later calls skip the permission check.
        /// </summary>
        private bool isPermissionChecked;

        public MapPage()
        {
            InitializeComponent();
            // The sheet's template is given a back-reference to this page through root.
            ModalLayout.SheetContentTemplate = new DataTemplate(new SheetContentTemplate { root = this }.LoadDataTemplate);

            // The view model receives the map control itself, not just data for it.
            vm = new MapViewModel(WeatherMap);
            vm.OnOpenAreaInfo += OnOpenAreaInfo;
            BindingContext = vm;

            WeatherMap.UiSettings.RotateGesturesEnabled = false;
            WeatherMap.UiSettings.ZoomControlsEnabled = false;
        }

        private async void OnOpenAreaInfo()
        {
            Consts.TrackEvent("open_area_info");
            vm.IsAreaInfoVisible = true;
            ModalLayout.IsOpen = true;
            // The area info opens the sheet at 0.3, while the legend uses 0.6.
            await ModalLayout.MoveTo(0.3);
        }

        private async System.Threading.Tasks.Task CheckPermissionForMyGeolocation()
        {
            // Only the current when-in-use status is read and no request is made, so if it is not
            // granted the location layer and button stay off.
            var statusWhenInUse = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (statusWhenInUse == PermissionStatus.Granted)
            {
                WeatherMap.MyLocationEnabled = true;
                WeatherMap.UiSettings.MyLocationButtonEnabled = true;
            }
        }

        private async void OpenFilterPage(object sender, System.EventArgs e)
        {
            // The filter page opens only while the DroneAssistNFZ source is selected; for any
            // other source the tap does nothing.
            if (vm.SelectNfzType == MapViewModel.DroneAssistNFZ)
                await Application.Current.MainPage.Navigation.PushModalAsync(new PlaceMarkFilterPage());
        }

        private async void ChangeMapType(object sender, System.EventArgs e)
        {
            var userAction = await DisplayActionSheet(LocalizeResource.MapTypeTitle, LocalizeResource.Cancel, null,
            LocalizeResource.MapTypeStreet, LocalizeResource.MapTypeSatellite, LocalizeResource.MapTypeHybrid, LocalizeResource.MapTypeTerrain);

            // The chosen map type is tracked only on iOS.
            if (Device.RuntimePlatform == "iOS")
                Consts.TrackEvent($"Select map type: {userAction}");

            // The result is matched against the localized labels, so Cancel, a dismissed sheet or
            // a null result matches none and the map type stays unchanged.
            if (userAction == LocalizeResource.MapTypeStreet)
                WeatherMap.MapType = MapType.Street;
            else if (userAction == LocalizeResource.MapTypeSatellite)
                WeatherMap.MapType = MapType.Satellite;
            else if (userAction == LocalizeResource.MapTypeHybrid)
                WeatherMap.MapType = MapType.Hybrid;
            else if (userAction == LocalizeResource.MapTypeTerrain)
                WeatherMap.MapType = MapType.Terrain;
        }

        private async void OnOpenLegend(object sender, System.EventArgs e)
        {
            Consts.TrackEvent("open_legend");
            vm.IsLegendInfoVisible = true;
            ModalLayout.IsOpen = true;
            await ModalLayout.MoveTo(0.6);
        }

        private async void OnOpenSearch(object sender, System.EventArgs e)
        {
            Consts.TrackEvent("open_search_on_map");
            await Navigation.PushModalAsync(new PlaceSearchPage(PlaceSearchInitiator.Map));
        }

        private void OnClickPhone(object sender, System.EventArgs e)
        {
            try
            {
                PhoneDialer.Open(vm.AreaInfo.Phone);
            }
            catch (System.Exception ex)
            {
                Consts.AnalyticsService.ReportError(ex);
            }
        }

        private async void OnClickUrl(object sender, System.EventArgs e)
        {
            try
            {
                await Browser.OpenAsync(vm.AreaInfo.Url, BrowserLaunchMode.SystemPreferred);
            }
            catch (System.Exception ex)
            {
                Consts.AnalyticsService.ReportError(ex);
            }
        }

        internal void LoadData()
        {
            vm.OnAppearing();

            if (!isPermissionChecked)
            {
                // The check is not awaited, so the flag is set and LoadData returns before the
                // check has finished.
                CheckPermissionForMyGeolocation();
                isPermissionChecked = true;
            }
        }
    }
}
