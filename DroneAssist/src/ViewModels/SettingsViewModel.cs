/*
 * General settings view model that reads and writes unit, compass and drone preferences through
 * PreferencesHelper. Each unit setter casts the picker index to its enum, saves it and broadcasts
 * "SettingsUpdate" so other screens redraw. Analytics events are sent for speed, temperature and
 * distance only on iOS, while height is tracked on every platform.
 */
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.Services;

using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
	public class SettingsViewModel : BaseViewModel
	{
		public int SelectedSpeedUnits
		{
			// The picker index equals the enum's integer value, so the order of picker items must
			// match the enum.
			get => (int)PreferencesHelper.SpeedUnits;
			set
			{
				PreferencesHelper.SpeedUnits = (Common.Enums.SpeedUnits)value;
				MessagingCenter.Send(this, "SettingsUpdate");

				if (Device.RuntimePlatform == Device.iOS)
					Consts.TrackEvent($"Set speed unit: {PreferencesHelper.SpeedUnits}");
			}
		}

		public int CompassStyle
		{
			// Index 1 means the simple compass; any other value is saved as false.
			get => PreferencesHelper.IsSimpleCompass ? 1 : 0;
			set
			{
				PreferencesHelper.IsSimpleCompass = value == 1 ? true : false;
				MessagingCenter.Send(this, "SettingsUpdate");
			}
		}
		public int SelectedTempUnits
		{
			get => (int)PreferencesHelper.TempUnits;
			set
			{
				PreferencesHelper.TempUnits = (Common.Enums.TempUnits)value;
				MessagingCenter.Send(this, "SettingsUpdate");

				if (Device.RuntimePlatform == Device.iOS)
					Consts.TrackEvent($"Set temp unit: {PreferencesHelper.TempUnits}");
			}
		}

		public int SelectedDistanceUnits
		{
			get => (int)PreferencesHelper.DistanceUnits;
			set
			{
				PreferencesHelper.DistanceUnits = (Common.Enums.DistanceUnits)value;
				MessagingCenter.Send(this, "SettingsUpdate");

				if (Device.RuntimePlatform == Device.iOS)
					Consts.TrackEvent($"Set distance unit: {PreferencesHelper.DistanceUnits}");
			}
		}

		public int SelectedHeightUnits
		{
			get => (int)PreferencesHelper.SelectedHeightUnits;
			set
			{
				PreferencesHelper.SelectedHeightUnits = (Common.Enums.HeightUnits)value;
				MessagingCenter.Send(this, "SettingsUpdate");
				Consts.AnalyticsService.TrackEvent($"Set heigh unit: {PreferencesHelper.SelectedHeightUnits}");
			}
		}

		public bool IsCompasEnabled
		{
			get => PreferencesHelper.IsCompasEnabled;
			set
			{
				// The compass service is started or stopped before the preference is saved.
				if (value)
					CompassService.StartCompass();
				else
				{
					Consts.TrackEvent("compass_off");
					CompassService.StopCompass();
				}

				PreferencesHelper.IsCompasEnabled = value;
				OnPropertyChanged("IsCompasEnabled");
			}
		}

		public string UserDroneModel
		{
			get
			{
				// Returns "Unknown" when no model is saved; otherwise brand and name are joined by
				// a space.
				DroneModel droneModel = PreferencesHelper.UserDroneModel;
				if (droneModel == null)
					return "Unknown";
				return droneModel.Brand + " " + droneModel.Name;
			}
		}

		public SettingsViewModel()
		{
		}
		
		/// <summary>
		/// Raises a change for UserDroneModel so the view shows a model chosen on another page.
		/// </summary>
		public void OnAppearing()
		{
			OnPropertyChanged("UserDroneModel");
		}
	}
}
