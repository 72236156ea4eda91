/*
 * Drives the weather screen. It resolves a location from one of three sources: a place published
 * through the messaging center, a cached device fix, or a newly requested fix. It then fetches a
 * multi-day forecast and a space forecast for that location and copies one day-and-hour slice into
 * a Weather object. Both the day selector and the hour slider re-run UpdateWeather and
 * UpdateKpInfo, which copy either the current conditions or one hourly forecast entry, plus the
 * matching Kp value. Unit-dependent getters convert on read from the user's preferences, so a
 * settings change only needs UnitRefresh to raise notifications. The response, the Weather object
 * and the satellite count are held in static fields, so every instance reads and writes the same
 * data.
 */
using DroneAssist.Common;
using static DroneAssist.Common.Enums;
using static DroneAssist.Consts;
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.Models.Place;
using DroneAssist.Models.Weather;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using DroneAssist.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using Location = Xamarin.Essentials.Location;
using TempUnits = DroneAssist.Common.Enums.TempUnits;

namespace DroneAssist.ViewModels
{
	public class WeatherViewModel : BaseViewModel
	{
		private PlaceInfo selectedPlace;
		/// <summary>
		/// Starts with one placeholder entry, but the constructor replaces it with an empty
		/// collection before any data arrives, and LoadWeatherFromAPI later swaps in the real day
		/// labels.
		/// </summary>
		private ObservableCollection<string> _weekDaysCollection = new ObservableCollection<string> { "Loading..." };
		/// <summary>
		/// Hour of the last successful fetch; UpdateWeather compares the slider against it to
		/// choose current conditions over an hourly forecast entry.
		/// </summary>
		private float currentHour;
		private DateTime currentDateTime;
		/// <summary>
		/// Kilometres when that preference is set, miles for any other setting.
		/// </summary>
		public string DistanceUnitName
		{
			get
			{
				if (PreferencesHelper.DistanceUnits == DistanceUnits.Km)
					return LocalizeResource.KilometrSettings;
				else
					return LocalizeResource.MilesSettings;
			}
		}
		public string SpeedUnitName => GlobalStatic.SpeedUnitName;
		/// <summary>
		/// Km/h and mph are read directly from the API values, while m/s is derived from km/h: 36
		/// km/h * 1000 / 3600 = 10.0, rounded to one decimal.
		/// </summary>
		public double WindSpeed
		{
			get
			{
				if (PreferencesHelper.SpeedUnits == SpeedUnits.KmInHours)
					return Weather.WindKph;
				else if (PreferencesHelper.SpeedUnits == SpeedUnits.MilesInHour)
					return Weather.WindMileph;
				else if (PreferencesHelper.SpeedUnits == SpeedUnits.MetersInSeconds)
					return Math.Round(Weather.WindKph * 1000 / 3600, 1);
				else
					return Weather.WindKph;
			}
		}
		/// <summary>
		/// Visibility is stored in kilometres and converted with KmToMileConversion, rounded to one
		/// decimal, whenever kilometres are not selected.
		/// </summary>
		public double DistanceVisibility
		{
			get
			{
				if (PreferencesHelper.DistanceUnits == DistanceUnits.Km)
					return Weather.Visibilty;
				else
					return Math.Round(Weather.Visibilty * KmToMileConversion, 1);
			}
		}
		/// <summary>
		/// Same per-unit selection and m/s derivation from km/h as WindSpeed.
		/// </summary>
		public double GustSpeed
		{
			get
			{
				if (PreferencesHelper.SpeedUnits == SpeedUnits.KmInHours)
					return Weather.GustKph;
				else if (PreferencesHelper.SpeedUnits == SpeedUnits.MilesInHour)
					return Weather.GustMileph;
				else if (PreferencesHelper.SpeedUnits == SpeedUnits.MetersInSeconds)
					return Math.Round(Weather.GustKph * 1000 / 3600, 1);
				else
					return Weather.WindKph;
			}
		}
		/// <summary>
		/// Both Celsius and Fahrenheit come from the API, so nothing is converted here; any other
		/// unit setting falls back to Celsius.
		/// </summary>
		public double Temperature
		{
			get
			{
				if (PreferencesHelper.TempUnits == TempUnits.Celsius)
					return Weather.TemperatureC;
				else if (PreferencesHelper.TempUnits == TempUnits.Fahrengeit)
					return Weather.TemperatureF;
				else
					return Weather.TemperatureC;
			}
		}
		public string TemperatureUnit
		{
			get
			{
				if (PreferencesHelper.TempUnits == TempUnits.Celsius)
					return LocalizeResource.Celsius;
				else if (PreferencesHelper.TempUnits == TempUnits.Fahrengeit)
					return LocalizeResource.Fahrengeit;
				else
					return LocalizeResource.Celsius;
			}
		}
		public double TemperatureFeel
		{
			get
			{
				if (PreferencesHelper.TempUnits == TempUnits.Celsius)
					return Weather.FeelsLikeC;
				else if (PreferencesHelper.TempUnits == TempUnits.Fahrengeit)
					return Weather.FeelsLikeF;
				else
					return Weather.FeelsLikeC;
			}
		}
		/// <summary>
		/// Static backing field: every WeatherViewModel instance reads the same response and raises
		/// changes against it.
		/// </summary>
		public static WeatherResponse StaticWeatherResponse;
		public WeatherResponse WeatherResponse
		{
			get => StaticWeatherResponse;
			set => SetProperty(ref StaticWeatherResponse, value);
		}
		private bool isSatelliteLoading;
		public bool IsSatelliteLoading
		{
			get => isSatelliteLoading;
			set => SetProperty(ref isSatelliteLoading, value);
		}
		/// <summary>
		/// Kp values from the space forecast, indexed first by forecast day and then by hour; null
		/// until UpdateSpaceData completes, or when its forecast is null.
		/// </summary>
		private List<List<GeoMagneticModel>> _geoMagneticList;
		/// <summary>
		/// Shared across instances; each constructor assigns a new empty Weather, replacing
		/// whatever another instance had filled in.
		/// </summary>
		public static Weather StaticWeather;
		public Weather Weather
		{
			get => StaticWeather;
			set => SetProperty(ref StaticWeather, value);
		}
		private string _geolocationText;
		public string GeolocationText
		{
			get { return _geolocationText; }
			set { SetProperty(ref _geolocationText, value); }
		}

		public Command RefreshWeatherDataCommand { get; }
		public Command GetWeatherForCurrentLocationCommand { get; }
		private WeatherService weatherService;
		private LocationService locationService;

		private float _hourSliderValue;
		private Location _location;
		private double _compassDirection;
		private bool _isWeatherRefreshing;
		private int _selectedWeekDayIndex;

		/// <summary>
		/// Changing the hour always re-projects the selected day's data, even if SetProperty sees
		/// an unchanged value, because both update calls run unconditionally.
		/// </summary>
		public float HourSliderValue
		{
			get { return _hourSliderValue; }
			set
			{
				SetProperty(ref _hourSliderValue, value);
				UpdateWeather(SelectedDayIndex);
				UpdateKpInfo();
			}
		}

		/// <summary>
		/// The getter returns the negated heading, which suits rotating a view against the device's
		/// turn; setting the heading also refreshes WindDirection, which reads the same field.
		/// </summary>
		public double CompassDirection
		{
			get { return -_compassDirection; }
			set
			{
				SetProperty(ref _compassDirection, value);
				OnPropertyChanged(nameof(WindDirection));
			}
		}

		public double WindDirection
		{
			// Adds the device heading to the wind bearing, then negates the sum: heading 30 and
			// wind degree 90 give -120.
			get { return -(_compassDirection + Weather.WindDegree); }
		}
		public bool IsWeatherRefreshing
		{
			get { return _isWeatherRefreshing; }
			set { SetProperty(ref _isWeatherRefreshing, value); }
		}
		public int SelectedDayIndex
		{
			get { return _selectedWeekDayIndex; }
			set
			{
				// Re-selecting the current day is ignored, so it triggers no paywall and no
				// reload.
				if (_selectedWeekDayIndex == value)
					return;
				// Only subscribers can move off the current day. Others get the RemoveAdsPage
				// modal, and raising PropertyChanged without storing the value makes the bound
				// selector snap back to the previous index.
				if (IsSubscriptionActive)
				{
					SetProperty(ref _selectedWeekDayIndex, value);
					UpdateWeather(value);
					UpdateKpInfo();
				}
				else
				{
					_ = App.Current.MainPage.Navigation.PushModalAsync(new RemoveAdsPage());
					OnPropertyChanged(nameof(SelectedDayIndex));
				}
			}
		}
		public static string StaticSatelliteCount;
		public string SatelliteCount
		{
			get { return StaticSatelliteCount; }
			set { SetProperty(ref StaticSatelliteCount, value); }
		}
		public ObservableCollection<string> WeekDaysCollection
		{
			get => _weekDaysCollection;
			set => SetProperty(ref _weekDaysCollection, value);
		}
		/// <summary>
		/// Order matters: the services and the Weather object must exist before the subscriptions
		/// fire or the async load starts, because the handlers read them.
		/// </summary>
		public WeatherViewModel()
		{
			weatherService = new WeatherService();
			locationService = new LocationService();
			Weather = new Weather();
			WeekDaysCollection = new ObservableCollection<string>();
			RefreshWeatherDataCommand = new Command(OnRefreshWeatherData);
			GetWeatherForCurrentLocationCommand = new Command(OnGetWeatherForCurrentLocation);
			InitSubscribes();
			// Fire-and-forget: the constructor returns before the permission prompt or the first
			// load finishes.
			RequestPermissionAndLoadData();
		}

		/// <summary>
		/// Re-counts satellites after the constellation settings change, preferring the chosen
		/// place over the device location.
		/// </summary>
		void OnSatelliteSettingsUpdate(SatellitesSettingsViewModel settings)
		{
			if (selectedPlace != null)
				LoadSatellites(selectedPlace);
			else
				LoadSatellites();
		}
		/// <summary>
		/// The first load runs only when permission is granted; otherwise the location text reports
		/// the missing permission and no weather is fetched.
		/// </summary>
		private async void RequestPermissionAndLoadData()
		{
			if (await locationService.CheckAndRequestLocationPermission() is PermissionStatus.Granted)
			{
				_location = await locationService.GetLocationAsync();
				_ = LoadWeather();
			}
			else
			{
				GeolocationText = LocalizeResource.NoGeolocationPermission;
			}
		}
		/// <summary>
		/// Adds the counts of the constellations enabled in preferences and publishes the total as
		/// text; a null forecast yields "0".
		/// </summary>
		private void UpdateSatellitesCount(SpaceForecastData data)
		{
			int sum = 0;
			if (data == null)
			{
				SatelliteCount = sum.ToString();
				return;
			}
			if (PreferencesHelper.IsGpsSatellites)
				sum += data.GpsCount;
			if (PreferencesHelper.IsGalileoSatellites)
				sum += data.GalileoCount;
			if (PreferencesHelper.IsGlonassSatellites)
				sum += data.GlonasCount;
			if (PreferencesHelper.IsBeidouSatellites)
				sum += data.BeidouCount;
			SatelliteCount = sum.ToString();
		}

		/// <summary>
		/// Location precedence is a place carrying a Location, then the cached _location, then a
		/// fresh device fix after asking for permission. In the last branch, a denied permission or
		/// a null fix leaves SatelliteCount unchanged, but the loading flag is still cleared.
		/// </summary>
		private async void LoadSatellites(PlaceInfo placeInfo = null)
		{
			System.Console.WriteLine("=== Load satellites ===");
			IsSatelliteLoading = true;
			SpaceForecastData spaceForecast = null;
			if (placeInfo != null && placeInfo.Location != null)
			{
				double lat = placeInfo.Latitude;
				double lon = placeInfo.Longitude;
				// A missing altitude is sent as 1 to the space forecast request.
				double elavation = placeInfo.Location.Altitude ?? 1;
				spaceForecast = await SpaceWeatherService.GetSpaceForecastDataAsync(lat, lon, elavation, PreferencesHelper.ElevationRadius);
				UpdateSatellitesCount(spaceForecast);
				IsSatelliteLoading = false;
			}
			else if (_location != null)
			{
				double lat = _location.Latitude;
				double lon = _location.Longitude;
				double elavation = _location.Altitude ?? 1;
				spaceForecast = await SpaceWeatherService.GetSpaceForecastDataAsync(lat, lon, elavation, PreferencesHelper.ElevationRadius);
				UpdateSatellitesCount(spaceForecast);
				IsSatelliteLoading = false;
			}
			else
			{
				if (await locationService.CheckAndRequestLocationPermission() is PermissionStatus.Granted)
				{
					_location = await locationService.GetLocationAsync();
					if (_location != null)
					{
						double lat = _location.Latitude;
						double lon = _location.Longitude;
						double elavation = _location.Altitude ?? 1;
						spaceForecast = await SpaceWeatherService.GetSpaceForecastDataAsync(lat, lon, elavation, PreferencesHelper.ElevationRadius);
						UpdateSatellitesCount(spaceForecast);
					}
				}
				IsSatelliteLoading = false;
			}
		}

		void OnSettingsUpdate(SettingsViewModel obj)
		{
			UnitRefresh();
		}
		/// <summary>
		/// Raises notifications for every getter that depends on unit preferences or the wind
		/// bearing, so bindings re-read the converted values.
		/// </summary>
		void UnitRefresh()
		{
			OnPropertyChanged(nameof(GustSpeed));
			OnPropertyChanged(nameof(WindSpeed));
			OnPropertyChanged(nameof(DistanceVisibility));
			OnPropertyChanged(nameof(SpeedUnitName));
			OnPropertyChanged(nameof(DistanceUnitName));
			OnPropertyChanged(nameof(Temperature));
			OnPropertyChanged(nameof(TemperatureFeel));
			OnPropertyChanged(nameof(TemperatureUnit));
			OnPropertyChanged(nameof(WindDirection));
		}
		private void InitSubscribes()
		{
			MessagingCenter.Subscribe<PlaceInfo>(this, "SelectPlaceForWeather", OnSelectPlace);
			CompassService.OnCompassChanged += CompasService_OnCompassChanged;
			MessagingCenter.Subscribe<SettingsViewModel>(this, "SettingsUpdate", OnSettingsUpdate);
			MessagingCenter.Subscribe<SatellitesSettingsViewModel>(this, "UpdateSatelliteSettings", OnSatelliteSettingsUpdate);
		}

		private void CompasService_OnCompassChanged(object sender, double northDirection)
		{
			CompassDirection = northDirection;
		}

		/// <summary>
		/// Remembers the chosen place so later refreshes and satellite-settings reloads reuse it.
		/// </summary>
		private async void OnSelectPlace(PlaceInfo placeInfo)
		{
			selectedPlace = placeInfo;
			await LoadWeather(selectedPlace);
		}

		/// <summary>
		/// Resolves the location and its display text, then fetches the forecast. IsBusy is left
		/// alone during a refresh started by OnRefreshWeatherData, where IsWeatherRefreshing
		/// already shows activity.
		/// </summary>
		private async Task LoadWeather(PlaceInfo placeInfo = null)
		{
			System.Console.WriteLine("=== Load weather ===");
			if (!IsWeatherRefreshing)
				IsBusy = true;
			// The permission check runs first even when a place is supplied; a place alone is
			// enough to continue, since its own location is used.
			if (await locationService.CheckAndRequestLocationPermission() is PermissionStatus.Granted || placeInfo != null)
			{
				// A place overrides the cached fix; without a place, the cached fix is reused, and
				// only a null cache triggers a new device lookup.
				if (placeInfo != null)
				{
					_location = placeInfo.Location;
				}
				else if (_location == null)
				{
					_location = await locationService.GetLocationAsync();
				}

				// Display text precedence is the place's address, then a reverse-geocoded
				// "Locality, CountryName", then raw coordinates when geocoding returns nothing or
				// throws. With neither an address nor a location, the previous text stays.
				if (placeInfo?.Address != null)
				{
					GeolocationText = placeInfo.Address;
				}
				else if (_location != null)
				{
					try
					{
						var placemarks = await Geocoding.GetPlacemarksAsync(_location.Latitude, _location.Longitude);
						var placemark = placemarks?.FirstOrDefault();
						GeolocationText = placemark != null
							? $"{placemark.Locality}, {placemark.CountryName}"
							: $"{_location.Latitude}, {_location.Longitude}";
					}
					catch (Exception ex)
					{
						AnalyticsService.ReportError(ex);
						GeolocationText = $"{_location.Latitude}, {_location.Longitude}";
					}
				}
				await LoadWeatherFromAPI(_location);
			}
			else
			{
				GeolocationText = LocalizeResource.NoGeolocationPermission;
			}
			if (!IsWeatherRefreshing)
				IsBusy = false;
		}

		/// <summary>
		/// Errors from the weather request or from building the day list are reported to analytics
		/// and swallowed, so the earlier data stays in place.
		/// </summary>
		private async Task LoadWeatherFromAPI(Location location)
		{
			try
			{
				if (location == null)
					return;
				// Started without awaiting, so the space forecast loads alongside the weather
				// request.
				UpdateSpaceData(location);
				WeatherResponse = await weatherService.GetWeather(location.Latitude, location.Longitude, GlobalStatic.MaxNumberOfForecastDays);
				currentDateTime = DateTime.Now;
				currentHour = currentDateTime.Hour;
				// Set only after the response and currentHour are in place, so the slider setter's
				// UpdateWeather shows current conditions for day 0.
				HourSliderValue = currentHour;
				if (WeatherResponse != null)
				{
					// Day labels use entry 0 of AllWeekDaysSegments for the first day and indexes
					// built from today's DayOfWeek (Sunday = 0) for the rest. Sums above 7 wrap by
					// subtracting 7, keeping indexes within 1..7. For example, on Friday (5) with
					// 4 days the indexes are 0, 6, 7, then 8 wraps to 1.
					int forecastDays = WeatherResponse.forecast.forecastday.Count;
					int day = (int)currentDateTime.DayOfWeek;
					var weekdays = new List<string> { GlobalStatic.AllWeekDaysSegments[0] };
					for (int i = 1; i < forecastDays; i++)
					{
						int weekDay = i + day;
						weekDay = weekDay > 7 ? weekDay - 7 : weekDay;
						weekdays.Add(GlobalStatic.AllWeekDaysSegments[weekDay]);
					}
					// Assigning a new collection raises a property change, so bound selectors pick
					// up the new labels.
					WeekDaysCollection = new ObservableCollection<string>(weekdays);
				}

			}
			catch (Exception ex)
			{
				AnalyticsService.ReportError(ex);
			}
		}

		/// <summary>
		/// Fetches the space forecast once and feeds both the satellite count and the Kp table,
		/// then applies the Kp value for the current day and hour.
		/// </summary>
		private async Task UpdateSpaceData(Location location)
		{
			IsSatelliteLoading = true;
			double lat = location.Latitude;
			double lon = location.Longitude;
			SpaceForecastData spaceForecast = await SpaceWeatherService.GetSpaceForecastDataAsync(lat, lon, location.Altitude ?? 1, PreferencesHelper.ElevationRadius);
			_geoMagneticList = spaceForecast?.KpIndex;
			UpdateSatellitesCount(spaceForecast);
			UpdateKpInfo();
			IsSatelliteLoading = false;
		}

		/// <summary>
		/// Reads the Kp value for the selected day at the slider hour truncated to an int, so 14.7
		/// reads entry 14. A missing table or an out-of-range index leaves the previous KpIndex in
		/// place, while a null hourly entry sets 0.
		/// </summary>
		private void UpdateKpInfo()
		{
			try
			{
				if (_geoMagneticList != null && SelectedDayIndex >= 0 && SelectedDayIndex < _geoMagneticList.Count)
				{
					var geoMagnetic = _geoMagneticList[SelectedDayIndex];
					if (geoMagnetic != null && (int)HourSliderValue >= 0 && (int)HourSliderValue < geoMagnetic.Count)
					{
						Weather.KpIndex = geoMagnetic[(int)HourSliderValue]?.KpIndex ?? 0;
					}
				}
			}
			catch (Exception ex)
			{
				AnalyticsService.TrackEvent("kp_index_error_show");
				AnalyticsService.ReportError(ex);
			}
		}

		/// <summary>
		/// Day 0 at the fetch hour uses the response's current block; any other day or hour uses
		/// that day's hourly entry at the slider's whole hour. Sunrise and sunset come from the
		/// selected day whenever it exists. Invalid indexes leave the earlier values in place.
		/// </summary>
		private void UpdateWeather(int dayIndex)
		{
			if (WeatherResponse != null)
			{
				Forecast forecast = WeatherResponse.forecast;
				Forecastday forecastDay = null;

				if (forecast != null && dayIndex >= 0 && dayIndex < forecast.forecastday.Count)
				{
					forecastDay = forecast.forecastday[dayIndex];
				}

				if (dayIndex == 0 && HourSliderValue == currentHour)
				{
					Current current = WeatherResponse.current;
					if (current != null)
					{
						Weather.ConditionText = current.condition?.text;
						Weather.ConditionIconUrl = current.condition?.iconUrl;
						Weather.Cloud = current.cloud;
						Weather.Visibilty = current.vis_km;
						Weather.WindKph = current.wind_kph;
						Weather.WindMileph = current.wind_mph;
						Weather.GustKph = current.gust_kph;
						Weather.GustMileph = current.gust_mph;
						Weather.WindDegree = current.wind_degree;
						Weather.Precipitation = current.precip_mm;
						Weather.TemperatureC = current.temp_c;
						Weather.TemperatureF = current.temp_f;
						Weather.FeelsLikeC = current.feelslike_c;
						Weather.FeelsLikeF = current.feelslike_f;
						Weather.Humidity = current.humidity;
						Weather.Uv = current.uv;
					}
				}
				else if (forecastDay != null)
				{
					int hour = (int)HourSliderValue;
					if (hour >= 0 && hour < forecastDay.hour.Count)
					{
						Hour hourData = forecastDay.hour[hour];
						if (hourData != null)
						{
							Weather.ConditionText = hourData.condition?.text;
							Weather.ConditionIconUrl = hourData.condition?.iconUrl;
							Weather.Cloud = hourData.cloud;
							Weather.Visibilty = hourData.vis_km;
							Weather.WindKph = hourData.wind_kph;
							Weather.WindMileph = hourData.wind_mph;
							Weather.GustKph = hourData.gust_kph;
							Weather.GustMileph = hourData.gust_mph;
							Weather.WindDegree = hourData.wind_degree;
							Weather.Precipitation = hourData.precip_mm;
							Weather.TemperatureC = hourData.temp_c;
							Weather.FeelsLikeC = hourData.feelslike_c;
							Weather.TemperatureF = hourData.temp_f;
							Weather.FeelsLikeF = hourData.feelslike_f;
							Weather.Humidity = hourData.humidity;
							Weather.Uv = hourData.uv;
						}
					}
				}

				if (forecastDay != null)
				{
					Weather.Sunrise = forecastDay.astro?.LocalSunrise;
					Weather.Sunset = forecastDay.astro?.LocalSunset;
				}

				// True only when an alert list exists with at least one entry; a null anywhere in
				// the chain makes the lifted comparison false.
				Weather.AlertExist = WeatherResponse.Alerts?.Alert?.Count > 0;
				// Raises notifications for the converted getters, which read Weather on demand.
				UnitRefresh();
			}
		}
		/// <summary>
		/// Wrapping the reload in IsWeatherRefreshing stops LoadWeather from also toggling IsBusy;
		/// the reload keeps any selected place.
		/// </summary>
		private async void OnRefreshWeatherData()
		{
			IsWeatherRefreshing = true;
			await LoadWeather(selectedPlace);
			IsWeatherRefreshing = false;
		}

		/// <summary>
		/// Clearing both the place and the cached fix makes LoadWeather request a new device
		/// location.
		/// </summary>
		private async void OnGetWeatherForCurrentLocation()
		{
			selectedPlace = null;
			_location = null;
			await LoadWeather();
		}
	}
}
