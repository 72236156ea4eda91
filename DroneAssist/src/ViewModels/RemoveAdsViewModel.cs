/*
 * Subscription purchase view model that loads store prices, tracks the chosen plan and buys or
 * restores purchases. The constructor starts loading prices in the background; until it finishes,
 * each price shows "...". Plan selection is a single integer, 1 to 4, from which the per-plan
 * display values and the trial flag are computed. A purchase calls the PurchaseManager method for
 * that plan and, on success, shows a confirmation and invokes ClosePage.
 */
using System;
using System.Threading.Tasks;
using DroneAssist.Common;
using static DroneAssist.Common.Enums;
using DroneAssist.Resources.Localization;

using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
	public class RemoveAdsViewModel : BaseViewModel
	{
		private string priceWeek = "...";
		private string priceMonth = "...";
		private string priceYear = "...";
		private string priceLifetime = "...";
		/// <summary>
		/// The yearly plan, 3, is selected by default.
		/// </summary>
		private int _selectSubscibeType = 3;
		private string _busyText = LocalizeResource.BuyProcess;
		#region Public Fileds

		/// <summary>
		/// Only the yearly plan offers a trial.
		/// </summary>
		public bool IsAllowTrial => SelectSubscibeType == 3;

		public string PriceWeek
		{
			get { return priceWeek; }
			set { SetProperty(ref priceWeek, value); }
		}

		public string PriceMonth
		{
			get { return priceMonth; }
			set { SetProperty(ref priceMonth, value); }
		}

		public string PriceYear
		{
			get { return priceYear; }
			set { SetProperty(ref priceYear, value); OnPropertyChanged(nameof(PriceYearPerMonth)); }
		}

		public string PriceLifetime
		{
			get { return priceLifetime; }
			set { SetProperty(ref priceLifetime, value); }
		}

		/// <summary>
		/// The four SelectType properties return a non-zero value only for the selected plan: 3 for
		/// plans 1 to 3 and 4 for plan 4.
		/// </summary>
		public int SelectType1
		{
			get
			{
				if (SelectSubscibeType == 1)
					return 3;

				return 0;
			}
		}

		public int SelectType2
		{
			get
			{
				if (SelectSubscibeType == 2)
					return 3;

				return 0;
			}
		}

		public int SelectType3
		{
			get
			{
				if (SelectSubscibeType == 3)
					return 3;

				return 0;;
			}
		}
		public int SelectType4
		{
			get
			{
				if (SelectSubscibeType == 4)
					return 4;

				return 0;
			}
		}
		
		/// <summary>
		/// The SelectType and IsAllowTrial values are computed from this field and have no setters,
		/// so change events are raised for them here by hand.
		/// </summary>
		public int SelectSubscibeType
		{
			get { return _selectSubscibeType; }
			set
			{
				SetProperty(ref _selectSubscibeType, value);
				OnPropertyChanged("SelectType1");
				OnPropertyChanged("SelectType2");
				OnPropertyChanged("SelectType3");
				OnPropertyChanged("SelectType4");
				OnPropertyChanged("IsAllowTrial");
			}
		}

		public string BusyText
		{
			get => _busyText;
			set { SetProperty(ref _busyText, value); }
		}
		/// <summary>
		/// Derived from the yearly price through Utils.ParseCurrency; if parsing throws, the
		/// failure is logged and a fixed string is returned.
		/// </summary>
		public string PriceYearPerMonth
		{
			get
			{
				try
				{
					return Utils.ParseCurrency(priceYear);
				}
				catch
				{
					Consts.TrackEvent("Error parse currency: " + priceYear);
					return "1.66$";
				}
			}
		}

		/// <summary>
		/// Set by the owning page; invoked after a successful purchase.
		/// </summary>
		public System.Action ClosePage { get; set; }

		#endregion

		#region Commands

		public Command SelectSubscriptionTypeCommand { get; }
		public Command BuySubscriptionCommand { get; }
		public Command RestorePurchase { get; }

		#endregion


		public RemoveAdsViewModel()
		{
			// Not awaited: the constructor returns while prices load, and property setters then
			// fire from a background thread.
			Task.Run(ShowPrice);

			SelectSubscriptionTypeCommand = new Command(OnSelectSubscription);
			BuySubscriptionCommand = new Command(OnBuySubscription);
			RestorePurchase = new Command(OnRestorePurchase);
		}

		private async System.Threading.Tasks.Task ShowPrice()
		{
			IsBusy = true;

			try
			{
				var res = await PurchaseManager.GetSubscriptionPrices();

				// The result is read by position: 0 week, 1 month, 2 year, and 3 lifetime, which
				// is read only on iOS.
				PriceWeek = res[0];
				PriceMonth = res[1];
				PriceYear = res[2];

				if (Device.RuntimePlatform == Device.iOS)
				{
					PriceLifetime = res[3];
				}
			}
			catch (Exception e)
			{

				Consts.TrackEvent("price_error");
				Consts.AnalyticsService.ReportError(e);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async void OnRestorePurchase(object obj)
		{
			IsBusy = true;
			if (Device.RuntimePlatform == Device.iOS)
				Consts.TrackEvent("click_restore_subscription");

			try
			{
				await PurchaseManager.RestoreAll();
			}
			finally
			{
				// The alert is in the finally block, so it appears even when RestoreAll throws.
				await Application.Current.MainPage.DisplayAlert(LocalizeResource.BuySuccessTitle, "", "OK");
				IsBusy = false;
			}
		}

		void OnSelectSubscription(object type)
		{
			// The command parameter may be a string or a number; for example "2" becomes 2 and
			// selects the monthly plan.
			SelectSubscibeType = Convert.ToInt32(type);
		}

		async void OnBuySubscription()
		{
			IsBusy = true;
			if (Device.RuntimePlatform == Device.iOS)
				Consts.TrackEvent("click_buy_subscription");

			try
			{
				var res = false;
				// For a type outside 1 to 4, no purchase is made and res stays false.
				switch (SelectSubscibeType)
				{
					case 1: res = await PurchaseManager.BuyWeekSubsciption(); break;
					case 2: res = await PurchaseManager.BuyMonthSubsciption(); break;
					case 3: res = await PurchaseManager.BuyYearSubsciption(); break;
					case 4: res = await PurchaseManager.BuyLifetime(); break;
				}

				if (res)
				{
					// Cleared before the alert so the busy indicator is gone while the message is
					// shown.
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
