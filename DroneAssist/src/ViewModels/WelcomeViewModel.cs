/*
 * Backs the onboarding carousel of four slides; the last slide is a purchase slide bound to a
 * RemoveAdsViewModel, and Purchase reads the plan selected there. Moving between slides reports
 * analytics and drives the overlay opacity, and button size follows the display height. The
 * privacy and terms commands open links in the system browser and fall back to an alert when that
 * fails.
 */
using DroneAssist.Common;
using static DroneAssist.Consts;
using DroneAssist.Resources.Localization;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace DroneAssist.ViewModels
{
	/// <summary>
	/// Data for one onboarding slide; IsPay and DataContext mark the purchase slide.
	/// </summary>
	public class WelcomeItem
	{
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public string Image { get; set; }
		public string Animation { get; set; }
		public bool IsShowAnimation => !string.IsNullOrEmpty(Animation);
		public string ButtonName { get; set; }
		public bool IsPay { get; set; }
		public int AnimationSpeed { get; set; } = 1;
		public RemoveAdsViewModel DataContext { get; set; }
	}
	public class WelcomeViewModel : BaseViewModel
	{
		private int _position;
		private RemoveAdsViewModel dataContext;
		/// <summary>
		/// Integer division of the button height: 32 gives 10, 64 gives 21.
		/// </summary>
		public int ButtonRadius => ButtonHeight / 3;
		public int Position
		{
			get { return _position; }
			set
			{
				// Analytics uses 1-based slide numbers, so position 0 is reported as slide 1.
				AnalyticsService.TrackEvent("onboarding_show_slide_" + (value + 1));
				SetProperty(ref _position, value);
				OnPropertyChanged(nameof(Opacity));
			}
		}
		/// <summary>
		/// Only the fourth slide, the purchase slide, gets the 0.4 overlay; every other position
		/// gets 0.
		/// </summary>
		public float Opacity => Position == 3 ? 0.4f : 0;
		//In big screens
		public bool IsBigScreen => DeviceDisplay.MainDisplayInfo.Height > 1200;
		public int ButtonHeight => !IsBigScreen ? 32 : 64;
		public Command PrivacyPolicyCommand { get; set; }
		public Command TermsOfUseCommand { get; set; }
		public List<WelcomeItem> Items { get; set; }

		public Action ClosePage { get; internal set; }

		public WelcomeViewModel()
		{
			// One instance is shared with the purchase slide, so the plan chosen there is the one
			// Purchase buys.
			dataContext = new RemoveAdsViewModel();
			Items = new List<WelcomeItem>
			{
				new WelcomeItem
				{
					Title = LocalizeResource.WelcomePageTitle1,
					Subtitle = LocalizeResource.WelcomePageMessage1,
					Animation = "drone.json",
					ButtonName = LocalizeResource.WelcomePageButton1
				},
				new WelcomeItem
				{
					Title = LocalizeResource.WelcomePageTitle2,
					Subtitle = LocalizeResource.WelcomePageMessage2,
					Animation = "weather.json",
					ButtonName = LocalizeResource.WelcomePageButton2
				},
				new WelcomeItem
				{
					Title = LocalizeResource.WelcomePageTitle3,
					Subtitle = LocalizeResource.WelcomePageMessage3,
					Animation = "wind.json",
					ButtonName = LocalizeResource.WelcomePageButton3
				},
				new WelcomeItem
				{
					Title = LocalizeResource.WelcomePageTitle4,
					Subtitle = Device.RuntimePlatform=="iOS"? LocalizeResource.WelcomePageMessage4: LocalizeResource.WelcomePageMessage41,
					ButtonName = LocalizeResource.WelcomePageButton4,
					IsPay = true,
					DataContext = dataContext
				}
			};

			OnPropertyChanged(nameof(ButtonHeight));
			OnPropertyChanged(nameof(ButtonRadius));
			PrivacyPolicyCommand = new Command(OnPrivacyPolicy);
			TermsOfUseCommand = new Command(OnTermsOfUseCommand);
		}

		private async void OnTermsOfUseCommand()
		{
			try
			{
				await Browser.OpenAsync(LocalizeResource.TermsOfUseLink, BrowserLaunchMode.SystemPreferred);
			}
			catch (Exception ex)
			{
				// The error is reported, then the user is asked to install a browser; the privacy
				// command handles failure the same way.
				AnalyticsService.ReportError(ex);
				await Application.Current.MainPage.DisplayAlert("Internet browser not installed", "Pleae install internet browser", "Ok");
			}
		}

		private async void OnPrivacyPolicy()
		{
			try
			{
				await Browser.OpenAsync(LocalizeResource.PrivacyPolicyLink, BrowserLaunchMode.SystemPreferred);
			}
			catch (Exception ex)
			{
				AnalyticsService.ReportError(ex);
				await Application.Current.MainPage.DisplayAlert("Internet browser not installed", "Pleae install internet browser", "Ok");
			}
		}

		/// <summary>
		/// Plan codes are 1 week, 2 month, 3 year and 4 lifetime; any other value buys nothing and
		/// shows nothing. Exceptions propagate to the caller, while finally always clears IsBusy.
		/// </summary>
		public async System.Threading.Tasks.Task Purchase()
		{
			IsBusy = true;
			AnalyticsService.TrackEvent("click_buy_on_welcome_page");
			try
			{
				bool purchased = false;
				switch (dataContext.SelectSubscibeType)
				{
					case 1:
						purchased = await PurchaseManager.BuyWeekSubsciption();
						break;
					case 2:
						purchased = await PurchaseManager.BuyMonthSubsciption();
						break;
					case 3:
						purchased = await PurchaseManager.BuyYearSubsciption();
						break;
					case 4:
						purchased = await PurchaseManager.BuyLifetime();
						break;
				}

				if (purchased == true)
				{
					// Cleared before the success alert so the busy indicator is hidden while the
					// dialog shows; the page is then closed through ClosePage when one is set.
					IsBusy = false;
					await Application.Current.MainPage.DisplayAlert(LocalizeResource.BuySuccessTitle, LocalizeResource.BuySuccessMessage, "OK");
					ClosePage?.Invoke();
				}
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}
