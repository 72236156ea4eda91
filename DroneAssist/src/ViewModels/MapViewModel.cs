/*
 * Drives a Google Maps view that shows drone no-fly data from one of two sources, picked by
 * SelectNfzType. The constructor wires map events and MessagingCenter subscriptions. OnAppearing,
 * on first show only, loads data, centres on the device location and loads pin icons. After that,
 * each camera idle calls RefreshMapForPosition. For the Drone Forecast source it draws pins and
 * red restricted-zone polygons inside the visible region. For the DJI source it fetches zones
 * around the camera target. Switching source clears the map and reloads; visibility per place type
 * comes from the shared GlobalStatic.MapMarkIsFiltered dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DroneAssist.Common;
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.Models.DJI;
using DroneAssist.Models.Place;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Location = Xamarin.Essentials.Location;
using Position = Xamarin.Forms.GoogleMaps.Position;
using Map = Xamarin.Forms.GoogleMaps.Map;
using MyPlaceInfo = DroneAssist.Models.MyPlaceModel.PlaceInfo;
using PolylinerNet;
using static DroneAssist.GlobalStatic;

namespace DroneAssist.ViewModels
{
    public class MapViewModel : BaseViewModel
    {
        /// <summary>
        /// These display strings are also the action sheet options, and SelectNfzType is compared
        /// to them, so editing the text changes which branch matches.
        /// </summary>
        public const string DroneAssistNFZ = "Drone Forecast - No fly zone";
        public const string DJINFZ = "DJI - No fly zone";
        /// <summary>
        /// Lazy wrappers create each service only on its first use.
        /// </summary>
        private readonly Lazy<LocationService> _locationService = new Lazy<LocationService>(() => new LocationService());
        private readonly Lazy<DroneAssistNoFlyZoneService> _httpService = new Lazy<DroneAssistNoFlyZoneService>(() => new DroneAssistNoFlyZoneService());
        private readonly Lazy<NoFlyZoneService> _nfzService = new Lazy<NoFlyZoneService>(() => new NoFlyZoneService());
        private readonly Lazy<Polyliner> _polyliner = new Lazy<Polyliner>(() => new Polyliner());
        /// <summary>
        /// Lower zoom bound that OnCameraChanged enforces.
        /// </summary>
        private const float MinZoomLevel = 2;
        /// <summary>
        /// Cap on pins built per Drone Forecast render, taken in data order from places inside the
        /// visible region.
        /// </summary>
        private const short MaxShowPins = 200;
        private Position _currentPosition;
        private bool _isFirstAppearing = true;
        private string _selectNfzType = DJINFZ;
        /// <summary>
        /// Starts true so the first camera idle is skipped; OnPinClicked sets it again so the idle
        /// after a pin tap is skipped too.
        /// </summary>
        private bool _isIgnoreNextMapIdle = true;
        private bool _isAreaInfoVisible;
        private string _areaInfoTitle;
        private AreaDescriptionModel _areaInfo;
        private bool _isLegendInfoVisible;
        private ObservableCollection<Pin> _locations;
        private Map _weatherMap;
        /// <summary>
        /// The setter always runs SwitchNFZSource, which clears the map and reloads, even when the
        /// new value equals the old one, because SetProperty's result is not checked.
        /// </summary>
        public string SelectNfzType
        {
            get => _selectNfzType;
            set
            {
                SetProperty(ref _selectNfzType, value);
                OnPropertyChanged(nameof(DjiLegendVisible));
                OnPropertyChanged(nameof(IsFilterVisible));
                SwitchNFZSource();
            }
        }


        public bool DjiLegendVisible => SelectNfzType == DJINFZ;
        public bool IsFilterVisible => SelectNfzType == DroneAssistNFZ;

        /// <summary>
        /// The area sheet and the legend sheet exclude each other: turning one on turns the other
        /// off.
        /// </summary>
        public bool IsAreaInfoVisible
        {
            get => _isAreaInfoVisible;
            set
            {
                if (value) IsLegendInfoVisible = false;
                SetProperty(ref _isAreaInfoVisible, value);
            }
        }

        public string AreaInfoTitle
        {
            get => _areaInfoTitle;
            set => SetProperty(ref _areaInfoTitle, value);
        }

        public AreaDescriptionModel AreaInfo
        {
            get => _areaInfo;
            set => SetProperty(ref _areaInfo, value);
        }

        /// <summary>
        /// The legend title wins over the area title; with neither shown the title is an empty
        /// string.
        /// </summary>
        public string SheetTitle
        {
            get
            {
                if (IsLegendInfoVisible) return "DJI No-fly zone Legend";
                return AreaInfo != null ? AreaInfo.Title : "";
            }
        }

        public bool IsLegendInfoVisible
        {
            get => _isLegendInfoVisible;
            set
            {
                if (value) IsAreaInfoVisible = false;
                SetProperty(ref _isLegendInfoVisible, value);
                // The SheetTitle change is raised only from this setter.
                OnPropertyChanged(nameof(SheetTitle));
            }
        }


        public ObservableCollection<Pin> Locations
        {
            get => _locations;
            set => SetProperty(ref _locations, value);
        }

        public Map WeatherMap
        {
            get => _weatherMap;
            set => _weatherMap = value;
        }

        /// <summary>
        /// Guards the shared lists in PlacePrepareAsync against concurrent adds.
        /// </summary>
        private object lockAdd = new object();

        public Command ChangeNfzType { get; set; }
        public Command ShowMyPositionCommand { get; set; }

        /// <summary>
        /// Each inner list is one decoded restricted-zone outline; its first point decides whether
        /// the zone is inside the visible region.
        /// </summary>
        private List<List<PolylinePoint>> DecodedRestrictedZones =
            new List<List<PolylinePoint>>();

        /// <summary>
        /// Keyed by DJI AreaId as a string; it prevents redrawing an area already drawn and gives
        /// the model shown when its polygon is clicked.
        /// </summary>
        private Dictionary<string, AreaDescriptionModel> _drawedArea = new Dictionary<string, AreaDescriptionModel>();
        private List<MyPlaceInfo> _droneAssistData;
        private Dictionary<PlaceTypes, Stream> PlaceMarkStreams;

        public Action OnOpenAreaInfo { get; internal set; }

        /// <summary>
        /// WeatherMap must be set before InitMap, which attaches handlers to it.
        /// </summary>
        public MapViewModel(Map map)
        {
            WeatherMap = map;
            ChangeNfzType = new Command(OnChangeNfzType);
            ShowMyPositionCommand = new Command(OnShowMyPosition);
            InitSubscribes();
            InitMap();
            MapMarkIsFiltered = PreferencesHelper.FilterSettings;
        }


        private async Task PrepareDataProvider()
        {
            if (SelectNfzType == DJINFZ)
            {
            }
            else if (SelectNfzType == DroneAssistNFZ)
                await PrepareDroneAssistData();
        }

        /// <summary>
        /// The action sheet returns the tapped option's text; anything but the cancel text becomes
        /// the new source and triggers a full reload.
        /// </summary>
        private async void OnChangeNfzType()
        {
            var action = await Xamarin.Forms.Application.Current.MainPage.DisplayActionSheet(
                LocalizeResource.NFZ, 
                LocalizeResource.Cancel,
                null, DroneAssistNFZ, DJINFZ);
            if (action != LocalizeResource.Cancel)
            {
                SelectNfzType = action;
                Consts.TrackEvent($"Select NFZ: {action}");
            }
        }

        void InitSubscribes()
        {
            MessagingCenter.Subscribe<FilterItem>(this, "ToggleFilterItem", OnToggleFilterItem);
            MessagingCenter.Subscribe<PlaceInfo>(this, "SelectPlaceForMap", OnSelectPlace);
        }

        /// <summary>
        /// Only pins inside the current map region are shown or hidden here. Pins outside it keep
        /// their state until the next render reapplies MapMarkIsFiltered.
        /// </summary>
        void OnToggleFilterItem(FilterItem filterItem)
        {
            if (Locations == null || SelectNfzType != DroneAssistNFZ) return;
            foreach (var pin in Locations)
            {
                // Pin.Tag holds the integer PlaceType id, cast back to the enum for comparison.
                if ((PlaceTypes)pin.Tag == filterItem.Id && PositionHelper.RegionContainPosition(WeatherMap.Region, pin.Position))
                {
                    pin.IsVisible = filterItem.IsToggled;
                }
            }

            if (filterItem.Id == PlaceTypes.RestrictedZone)
            {
                if (!filterItem.IsToggled)
                {
                    WeatherMap.Polygons.Clear();
                    return;
                }

                // DrawRestrictedZones checks MapMarkIsFiltered itself, not filterItem.IsToggled.
                DrawRestrictedZones();
            }
        }

        /// <summary>
        /// Asks for location permission. If granted, it centres on the device without animation, at
        /// a 10 km radius, and turns on the my-location layer and button.
        /// </summary>
        private async Task SetPositionOnMap()
        {
            var permissionStatus = await _locationService.Value.CheckAndRequestLocationPermission();
            if (permissionStatus == PermissionStatus.Granted)
            {
                Location location = await _locationService.Value.GetLocationAsync();
                _currentPosition = new Position(location.Latitude, location.Longitude);
                WeatherMap.MyLocationEnabled = true;
                WeatherMap.UiSettings.MyLocationButtonEnabled = true;
                WeatherMap.MoveToRegion(MapSpan.FromCenterAndRadius(_currentPosition, Distance.FromKilometers(10)),
                    false);
            }
        }

        /// <summary>
        /// Runs only on the first appearance. The three calls start without being awaited, so data
        /// loading, centring and icon loading overlap.
        /// </summary>
        internal void OnAppearing()
        {
            if (_isFirstAppearing)
            {
                IsBusy = true;
#pragma warning disable 4014
                PrepareDataProvider();
                SetPositionOnMap();
                GetPlaceMarkStreams();
#pragma warning restore 4014
                _isFirstAppearing = false;
                IsBusy = false;
            }
        }

        private void OnShowMyPosition()
        {
#pragma warning disable 4014
            SetPositionOnMap();
#pragma warning restore 4014
        }

        private void InitMap()
        {
            WeatherMap.UiSettings.ZoomGesturesEnabled = true;
            WeatherMap.UiSettings.CompassEnabled = true;
            WeatherMap.PinClicked += OnPinClicked;
            WeatherMap.CameraIdled += OnCameraIdled;
            WeatherMap.CameraChanged += OnCameraChanged;
        }

        private void OnPinClicked(object sender, PinClickedEventArgs e)
        {
            _isIgnoreNextMapIdle = true;
        }

        /// <summary>
        /// Skips exactly one idle when the flag is set, then clears it so later pans and zooms
        /// refresh the map.
        /// </summary>
        private void OnCameraIdled(object sender, CameraIdledEventArgs e)
        {
#pragma warning disable 4014
            if (!_isIgnoreNextMapIdle) RefreshMapForPosition(e.Position);
#pragma warning restore 4014
            _isIgnoreNextMapIdle = false;
        }

        /// <summary>
        /// Locations is created on first use so the filter and render code can walk it.
        /// </summary>
        private async void RefreshMapForPosition(CameraPosition position)
        {
            IsBusy = true;
            if (Locations == null)
                Locations = new ObservableCollection<Pin>();
            if (SelectNfzType == DroneAssistNFZ)
            {
                await DroneAssistNfzRender();
            }
            else if (SelectNfzType == DJINFZ)
            {
                await DjiNFZRender(position);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Builds pins for places in the visible region, up to 200, and replaces Locations. It then
        /// draws restricted zones and sets each pin's visibility from MapMarkIsFiltered. For
        /// example, 500 places in view yield pins for only the first 200.
        /// </summary>
        private Task DroneAssistNfzRender()
        {
            if (_droneAssistData == null) return Task.CompletedTask;
            var placesForRender = _droneAssistData
                .Where(p => PositionHelper.RegionContainPosition(WeatherMap.Region, p.Position))
                .Take(MaxShowPins).ToList();
            var pinCollection = new List<Pin>();
            foreach (var place in placesForRender)
            {
                RenderDroneAssistPlace(place, pinCollection);
            }

            Locations = new ObservableCollection<Pin>(pinCollection);

            // Polylines are decoded once: only while no polygons are on the map and nothing has
            // been decoded yet.
            if (WeatherMap.Polygons.Count == 0 && !DecodedRestrictedZones.Any())
            {
                var restrictedZones = _droneAssistData
                    .Where(p => !string.IsNullOrEmpty(p.Polyline)).ToList();
                DecodeDroneAssistPolyline(restrictedZones);
            }

            DrawRestrictedZones();
            foreach (var pin in Locations)
            {
                var pt = (PlaceTypes)pin.Tag;
                pin.IsVisible = MapMarkIsFiltered[pt];
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Fetches zones around the camera target. Areas whose id is already in _drawedArea are
        /// skipped, so panning adds only new areas. A sub-area without polygon points is drawn as a
        /// circle.
        /// </summary>
        private async Task DjiNFZRender(CameraPosition position)
        {
            var areas = await _nfzService.Value.GetZones(position.Target.Latitude, position.Target.Longitude);
            foreach (var area in areas)
            {
                if (_drawedArea.ContainsKey(area.AreaId.ToString()))
                    continue;
                if (area.SubAreas != null)
                {
                    foreach (var subArea in area.SubAreas)
                    {
                        if (subArea.PolygonPoints == null)
                        {
                            DrawCircle(subArea, subArea.color);
                        }
                        else
                        {
                            DrawPolygon(subArea.PolygonPoints, subArea.color, area.AreaId.ToString());
                        }
                    }
                }

                AreaDescriptionModel areaInfoModel = new AreaDescriptionModel(area);
                // The id is recorded after the area's shapes are drawn. A second copy of the same
                // AreaId within one response reaches Add again, and Dictionary.Add throws.
                _drawedArea.Add($"{area.AreaId}", areaInfoModel);
            }
        }

        private void DrawPolygon(List<List<List<double>>> polygonPoints, string color, string areaId)
        {
            foreach (var polygon in polygonPoints)
            {
                DrawPolygoneCore(color, areaId, polygon);
            }
        }

        /// <summary>
        /// The DJI points are [longitude, latitude], so index 1 is the latitude. Fill is the stroke
        /// colour at 0.3 alpha. The Tag carries the area id so a click can find its description.
        /// </summary>
        private void DrawPolygoneCore(string color, string areaId,
            List<List<double>> polygon)
        {
            var areaColor = Color.FromHex(color);
            var fill = Color.FromRgba(areaColor.R, areaColor.G, areaColor.B, 0.3);
            var polygone = new Polygon
            {
                StrokeColor = areaColor,
                StrokeWidth = 2,
                FillColor = fill,
                IsClickable = true,
                Tag = areaId
            };

            foreach (var point in polygon)
            {
                var lat = point[1];
                var lng = point[0];

                polygone.Positions.Add(new Position(lat, lng));
            }

            polygone.Clicked += OnClickPolygone;
            // Polygons are added on the main thread because this runs after an awaited network
            // call.
            Device.InvokeOnMainThreadAsync(() => { WeatherMap.Polygons.Add(polygone); });
        }

        /// <summary>
        /// Only polygons built by DrawPolygoneCore subscribe here, and their Tag is always a key
        /// placed in _drawedArea.
        /// </summary>
        private void OnClickPolygone(object sender, EventArgs e)
        {
            var tag = (sender as Polygon).Tag.ToString();

            AreaInfo = _drawedArea[tag];
            IsAreaInfoVisible = true;
            OnOpenAreaInfo?.Invoke();
        }

        /// <summary>
        /// Circles get no tag and no click handler, so tapping one opens no area info.
        /// </summary>
        private void DrawCircle(SubArea subArea, string color)
        {
            var areaColor = Color.FromHex(color);
            var fill = Color.FromRgba(areaColor.R, areaColor.G, areaColor.B, 0.3);
            var circle = new Circle()
            {
                Center = new Position(subArea.Lat, subArea.Lng),
                FillColor = fill,
                StrokeColor = areaColor,
                Radius = Distance.FromMeters(subArea.Radius),
                IsClickable = true
            };
            Device.InvokeOnMainThreadAsync(() => { WeatherMap.Circles.Add(circle); });
        }

        /// <summary>
        /// Clears drawn shapes, pins and DJI bookkeeping, so DJI areas are drawn again on the next
        /// render. Locations and DecodedRestrictedZones are kept.
        /// </summary>
        private void ClearAll()
        {
            WeatherMap.Circles.Clear();
            WeatherMap.Polygons.Clear();
            WeatherMap.Pins.Clear();
            _drawedArea.Clear();
        }

        /// <summary>
        /// Below zoom 2 the map moves, animated, to a span of 360 / 2^2 = 90 degrees square around
        /// the current target.
        /// </summary>
        private void OnCameraChanged(object sender, CameraChangedEventArgs camera)
        {
            if (camera.Position.Zoom < MinZoomLevel)
            {
                var span = 360 / Math.Pow(2, MinZoomLevel);
                WeatherMap.MoveToRegion(
                    new MapSpan(WeatherMap.CameraPosition.Target, span, span), true);
            }
        }

        /// <summary>
        /// Loads embedded PNGs under "&lt;assembly name&gt;.Resources.Icons" once. The last dotted
        /// segment of each name must parse as PlaceTypes: "…Icons.Airport.png" gives
        /// "…Icons.Airport", then "Airport". Names that do not parse are skipped. The streams stay
        /// open for reuse as pin icons.
        /// </summary>
        private void GetPlaceMarkStreams()
        {
            if (PlaceMarkStreams == null)
            {
                PlaceMarkStreams = new Dictionary<PlaceTypes, Stream>();
                var assembly = typeof(MapViewModel).GetTypeInfo().Assembly;
                var folderName = $"{assembly.GetName().Name}.Resources.Icons";
                foreach (var item in assembly.GetManifestResourceNames().Where(r =>
                    r.StartsWith(folderName) && r.EndsWith(".png")).ToArray())
                {
                    if (Enum.TryParse<PlaceTypes>(Path.GetFileNameWithoutExtension(item).Split('.').Last(),
                        out var nameEnum))
                    {
                        var stream = assembly.GetManifestResourceStream(item);
                        PlaceMarkStreams.Add(nameEnum, stream);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the map, loads the selected source's data, then renders at the current camera
        /// position.
        /// </summary>
        private async void SwitchNFZSource()
        {
            ClearAll();
            await PrepareDataProvider();
            RefreshMapForPosition(WeatherMap.CameraPosition);
        }

        private async Task LoadDroneAssistData()
        {
            IsBusy = true;
            _droneAssistData = await _httpService.Value.GetDataFromApiPlaces();
            IsBusy = false;
        }

        /// <summary>
        /// Returns early if pins already exist. The API is called only when no data is cached. If
        /// loading still yields null, an alert is shown instead of rendering.
        /// </summary>
        private async Task PrepareDroneAssistData()
        {
            if (Locations != null && Locations.Any()) return;
            if (_droneAssistData == null)
            {
                await LoadDroneAssistData();
            }

            if (_droneAssistData != null)
            {
                await DroneAssistNfzRender();
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert("", LocalizeResource.ApiUpdateWarningText,
                    LocalizeResource.OkText);
            }
        }

        /// <summary>
        /// Restricted zones get no pin because they are drawn as polygons. PlaceMarkStreams must
        /// already hold the type's key, or the indexer throws KeyNotFoundException.
        /// </summary>
        private void RenderDroneAssistPlace(MyPlaceInfo place, List<Pin> pinCollection)
        {

            if (place.PlaceType.Id != (int)PlaceTypes.RestrictedZone)
            {
                var stream = PlaceMarkStreams[(PlaceTypes)place.PlaceType.Id];
                var pin = new Pin()
                {
                    Tag = place.PlaceType.Id,
                    Position = place.Position,
                    Label = place.Name,
                    Address = place.Subtitle,
                    Type = PinType.Place,
                    Icon = BitmapDescriptorFactory.FromStream(stream, place.PlaceType.Id.ToString()),
                    IsVisible = false
                };
                pinCollection.Add(pin);
            }
        }

        /// <summary>
        /// Each encoded polyline is decoded, and its first point is written back as the place's
        /// Lat/Lon.
        /// </summary>
        private void DecodeDroneAssistPolyline(List<MyPlaceInfo> places)
        {
            foreach (var place in places)
            {
                var polyline = _polyliner.Value.Decode(place.Polyline);
                var firstPoint = polyline.FirstOrDefault();
                place.Lat = firstPoint.Latitude;
                place.Lon = firstPoint.Longitude;
                DecodedRestrictedZones.Add(polyline);
            }
        }

        /// <summary>
        /// Same pin construction as RenderDroneAssistPlace, but restricted zones are decoded here
        /// too, and both shared lists are updated under lockAdd.
        /// </summary>
        private Task PlacePrepareAsync(MyPlaceInfo place, List<Pin> pinCollection)
        {
            if (place.PlaceType.Id != (int)PlaceTypes.RestrictedZone)
            {
                var stream = PlaceMarkStreams[(PlaceTypes)place.PlaceType.Id];
                var pin = new Pin()
                {
                    Tag = place.PlaceType.Id,
                    Position = place.Position,
                    Label = place.Name,
                    Address = place.Subtitle,
                    Type = PinType.Place,
                    Icon = BitmapDescriptorFactory.FromStream(stream, place.PlaceType.Id.ToString()),
                    IsVisible = false
                };
                lock (lockAdd)
                {
                    pinCollection.Add(pin);
                }
            }
            else
            {
                var polyline = _polyliner.Value.Decode(place.Polyline);
                lock (lockAdd)
                {
                    DecodedRestrictedZones.Add(polyline);
                }
            }


            return Task.CompletedTask;
        }

        /// <summary>
        /// Removes all map polygons, including DJI ones, before redrawing. It draws nothing when
        /// restricted zones are filtered out, and otherwise only zones whose first point lies in
        /// the visible region, with a red stroke and a 0.2-alpha fill.
        /// </summary>
        private void DrawRestrictedZones()
        {
            WeatherMap.Polygons.Clear();
            if (!MapMarkIsFiltered[PlaceTypes.RestrictedZone]) return;
            var pLines = DecodedRestrictedZones.Where(p =>
                PositionHelper.RegionContainPosition(WeatherMap.Region, p.FirstOrDefault().Latitude,
                    p.FirstOrDefault().Longitude)).ToList();
            var fill = Color.FromRgba(Color.Red.R, Color.Red.G, Color.Red.B, 0.2);
            foreach (var item in pLines)
            {
                var polygone = new Polygon
                {
                    StrokeColor = Color.Red,
                    StrokeWidth = 3,
                    FillColor = fill,
                    IsClickable = true
                };

                foreach (var point in item)
                {
                    polygone.Positions.Add(new Position(point.Latitude, point.Longitude));
                }

                WeatherMap.Polygons.Add(polygone);
            }
        }

        /// <summary>
        /// Handles the "SelectPlaceForMap" message by animating to a 10 km radius around the chosen
        /// place.
        /// </summary>
        private void OnSelectPlace(PlaceInfo place)
        {
            var position = new Position(place.Location.Latitude, place.Location.Longitude);
            WeatherMap.MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromKilometers(10)), true);
        }
    }
}
