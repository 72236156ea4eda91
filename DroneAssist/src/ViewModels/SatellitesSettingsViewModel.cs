/*
 * Satellite filter settings page model whose properties read and write PreferencesHelper directly,
 * without a stored copy or change notifications. When the page disappears it sends
 * "UpdateSatelliteSettings" so subscribers reload the saved values.
 */
using DroneAssist.Helpers;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
	public class SatellitesSettingsViewModel
	{
		public int ElevationMask
		{
			get => PreferencesHelper.ElevationRadius;
			set => PreferencesHelper.ElevationRadius = value;
		}

		public bool IsGalileoSatellites
		{
			get => PreferencesHelper.IsGalileoSatellites;
			set => PreferencesHelper.IsGalileoSatellites = value;
		}

		public bool IsGpsSatellites
		{
			get => PreferencesHelper.IsGpsSatellites;
			set => PreferencesHelper.IsGpsSatellites = value;
		}

		public bool IsGlonassSatellites
		{
			get => PreferencesHelper.IsGlonassSatellites;
			set => PreferencesHelper.IsGlonassSatellites = value;
		}

		public bool IsBeidouSatellites
		{
			get => PreferencesHelper.IsBeidouSatellites;
			set => PreferencesHelper.IsBeidouSatellites = value;
		}

		public SatellitesSettingsViewModel()
		{
		}

		internal void OnDisappearing()
		{
			// Sent once on leaving the page instead of on every toggle.
			MessagingCenter.Send(this, "UpdateSatelliteSettings");
		}
	}
}
