/*
 * Loads a wind forecast for the device position or a place received by message, and exposes one
 * date's entries for binding. Init subscribes to three MessagingCenter messages and builds the
 * weekday labels. Load fetches once per location, guarded by _isLoaded, filters the data by
 * subscription state, fills WeatherDates, then calls UpdateWind to slice out the selected date.
 * Place, purchase and settings messages rerun Load or UpdateWind. Choosing any day after index 0
 * requires an active subscription.
 */
using DroneAssist.Common;
using static DroneAssist.Common.Enums;
using DroneAssist.Helpers;
using DroneAssist.Models.Weather;
using DroneAssist.Services;
using DroneAssist.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using DroneAssist.Models.Place;

namespace DroneAssist.ViewModels
{
    public class WindDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// Caps both the number of weekday labels and the number of distinct dates kept in
        /// WeatherDates.
        /// </summary>
        private const int DayForShowOnaPage = 5;
        /// <summary>
        /// Set only at the end of a completed Load. Place selection and purchase updates clear it,
        /// so the next Load fetches again.
        /// </summary>
        private bool _isLoaded = false;
        /// <summary>
        /// A latitude of exactly 0 is read by Load as "no position yet", which triggers a device
        /// location lookup.
        /// </summary>
        private double _latitude;
        private double _longitude;
        /// <summary>
        /// Filtered result of the last Load. UpdateWind slices it by date without fetching again.
        /// </summary>
        private List<WindStateModel> _originalWindStateList;

        private ObservableCollection<WindStateModel> _windStateList;
        public string SpeedUnitName => GlobalStatic.SpeedUnitName;

        public string HeightUnitName => GlobalStatic.HeightUnitName;

        public bool IsAdsVisible => !IsSubscriptionActive;

        /// <summary>
        /// In meters this returns the literal value. Otherwise it returns the feet conversion
        /// rounded to an int by Convert.ToInt32. The three properties below follow the same
        /// pattern.
        /// </summary>
        public int Height20Value
        {
            get
            {
                if (PreferencesHelper.SelectedHeightUnits != HeightUnits.Meters)
                {
                    return Convert.ToInt32(Utils.MetersToFeet(20));
                }

                return 20;
            }
        }

        public int Height80Value
        {
            get
            {
                if (PreferencesHelper.SelectedHeightUnits != HeightUnits.Meters)
                {
                    return Convert.ToInt32(Utils.MetersToFeet(80));
                }

                return 80;
            }
        }

        public int Height120Value
        {
            get
            {
                if (PreferencesHelper.SelectedHeightUnits != HeightUnits.Meters)
                {
                    return Convert.ToInt32(Utils.MetersToFeet(120));
                }

                return 120;
            }
        }

        public int Height180Value
        {
            get
            {
                if (PreferencesHelper.SelectedHeightUnits != HeightUnits.Meters)
                {
                    return Convert.ToInt32(Utils.MetersToFeet(180));
                }

                return 180;
            }
        }

        public ObservableCollection<WindStateModel> WindStateList
        {
            get => _windStateList;
            set
            {
                SetProperty(ref _windStateList, value);
            }
        }

        private List<string> _weatherDates;
        public List<string> WeatherDates
        {
            get => _weatherDates;
            set
            {
                SetProperty(ref _weatherDates, value);
            }
        }

        ObservableCollection<string> _weekDaysCollection;
        public ObservableCollection<string> WeekDaysCollection
        {
            get => _weekDaysCollection;
            set => SetProperty(ref _weekDaysCollection, value);
        }

        private int _selectedWeekDayIndex;
        public int SelectedDayIndex
        {
            get => _selectedWeekDayIndex;
            set
            {
                // Exits early so an unchanged index neither refilters the list nor opens the
                // purchase page.
                if (_selectedWeekDayIndex == value)
                    return;

                if (IsSubscriptionActive)
                {
                    // UpdateWind receives the new index directly, because the backing field still
                    // holds the old one at this point.
                    UpdateWind(value);
                    SetProperty(ref _selectedWeekDayIndex, value);
                }
                else
                {
                    // The modal is pushed without being awaited, and the stored index is left
                    // unchanged.
                    Application.Current.MainPage.Navigation.PushModalAsync(new RemoveAdsPage());
                    // Raising the change with the old value makes the bound control snap back to
                    // the previous day.
                    OnPropertyChanged(nameof(SelectedDayIndex));
                }
            }
        }

        /// <summary>
        /// Both services are created on first use, not when the view model is constructed.
        /// </summary>
        readonly Lazy<ExtendWeatherService> _weatherService = new Lazy<ExtendWeatherService>(() => new ExtendWeatherService());
        readonly Lazy<LocationService> _locationService = new Lazy<LocationService>(() => new LocationService());

        public WindDetailsViewModel()
        {
            Init();
        }

        /// <summary>
        /// Stores coordinates only when permission is granted. Returns false otherwise, and Load
        /// then stops without fetching.
        /// </summary>
        public async Task<bool> GetLocation()
        {
            PermissionStatus status = await _locationService.Value.CheckAndRequestLocationPermission();
            if (status == PermissionStatus.Granted)
            {
                Location location = await _locationService.Value.GetLocationAsync();
                _longitude = location.Longitude;
                _latitude = location.Latitude;
                return true;
            }
            return false;
        }

        public void Init()
        {
            WindStateList = new ObservableCollection<WindStateModel>();
            MessagingCenter.Subscribe<object>(this, "UpdatePurchase", OnUpdatePurchase);
            MessagingCenter.Subscribe<PlaceInfo>(this, "SelectPlaceForWeather", OnSelectPlace);

            if (WeekDaysCollection == null)
            {
                WeekDaysCollection = new ObservableCollection<string>();

                // DayOfWeek runs from Sunday = 0 to Saturday = 6.
                int day = (int)DateTime.Now.DayOfWeek;

                WeekDaysCollection.Add(GlobalStatic.AllWeekDaysSegments[0]);

                // Label 0 is fixed. The following labels use index = day + i, wrapped into 1..7.
                // For example, on Friday (5) i = 1..4 gives 6, 7, 8→1, 9→2, so AllWeekDaysSegments
                // needs entries 0 through 7.
                for (int i = 1; i < DayForShowOnaPage; i++)
                {
                    int index = i + day;

                    if (index > 7)
                    {
                        index = index - 7;
                    }

                    WeekDaysCollection.Add(GlobalStatic.AllWeekDaysSegments[index]);
                }
            }

            MessagingCenter.Subscribe<SettingsViewModel>(this, "SettingsUpdate", OnSettingsUpdate);
        }

        void OnSelectPlace(PlaceInfo placeInfo)
        {
            _latitude = placeInfo.Location.Latitude;
            _longitude = placeInfo.Location.Longitude;
            // Clearing the flag before Load forces a new fetch for the new coordinates.
            _isLoaded = false;
            Load();
        }

        void OnUpdatePurchase(object obj)
        {
            // The current list is only re-sliced here. The subscription filter in Load applies
            // again only on the next Load call.
            _isLoaded = false;
            OnPropertyChanged(nameof(IsAdsVisible));

            UpdateWind(SelectedDayIndex);
        }

        void OnSettingsUpdate(SettingsViewModel vm)
        {
            // Unit names and height labels depend on current preferences, so bindings are told to
            // re-read them.
            OnPropertyChanged(nameof(SpeedUnitName));
            OnPropertyChanged(nameof(HeightUnitName));
            OnPropertyChanged(nameof(Height20Value));
            OnPropertyChanged(nameof(Height80Value));
            OnPropertyChanged(nameof(Height120Value));
            OnPropertyChanged(nameof(Height180Value));

            UpdateWind(SelectedDayIndex);
        }

        public async void Load()
        {
            // Repeat calls do nothing until a message clears _isLoaded.
            if (_isLoaded)
                return;

            IsBusy = true;

            // A position is requested only when none has been set by an earlier lookup or by a
            // place message.
            if (_latitude == 0)
            {
                if (!await GetLocation())
                {
                    IsBusy = false;
                    return;
                }
            }

            var windState = await _weatherService.Value.GetWindListAsync(_latitude, _longitude);

            // Subscribers keep entries later than one hour ago. Others keep entries at or before
            // that moment.
            var oneHourAgo = DateTime.Now.AddHours(-1);

            if (IsSubscriptionActive)
                _originalWindStateList = windState.Where(w => w.DateTime > oneHourAgo).ToList();
            else
                _originalWindStateList = windState.Where(w => w.DateTime <= oneHourAgo).ToList();

            // Distinct keeps dates in their first-seen list order, and Take keeps at most the
            // first five.
            WeatherDates = _originalWindStateList.Select(w => w.Date).Distinct().Take(DayForShowOnaPage).ToList();
            UpdateWind(SelectedDayIndex);

            _isLoaded = true;
            IsBusy = false;
        }

        void UpdateWind(int dayIndex)
        {
            // Nothing to slice before the first Load completes.
            if (_originalWindStateList == null)
                return;

            // An index with no matching date, such as a weekday label beyond the dates returned,
            // leaves the current list as is.
            if (dayIndex < 0 || dayIndex >= WeatherDates.Count)
                return;

            // Without a subscription, only the first date can be shown.
            if (dayIndex > 0 && !IsSubscriptionActive)
                return;

            var windStateList = _originalWindStateList.Where(w => w.Date == WeatherDates[dayIndex]).ToList();

            // A new collection replaces the old one, so bindings refresh through a single property
            // change rather than through item-level events.
            WindStateList = new ObservableCollection<WindStateModel>(windStateList);
        }
    }
}
