/*
 * A search screen view model that loads place suggestions for typed text and returns the chosen
 * place to the screen that opened it. Typing at least three non-blank characters starts a delayed
 * lookup; two flags make a request that gets overtaken during its delay skip the network call.
 * Until a search completes, the list shows the saved favourite places. Picking a place broadcasts
 * it under a message name chosen by the initiator and closes the modal page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using static DroneAssist.Common.Enums;
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.Models.Place;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using Nominatim.API.Models;
using Nominatim.API.Web;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
	public class PlaceSearchViewModel : BaseViewModel
	{
		#region Private Fileds

		private string _placeSearchEntryText;
		private ObservableCollection<PlaceInfo> _predictedPlaceCollection;
		/// <summary>
		/// True from the time a lookup starts its delay until it finishes querying.
		/// </summary>
		private bool _searchInProcess;
		/// <summary>
		/// Set when a new lookup starts while another is still waiting, so the waiting one drops
		/// out instead of querying.
		/// </summary>
		private bool _needCancelPrevRequest;

		private readonly PlaceSearchInitiator _initiator;
		#endregion

		#region Public Properties

		public string PlaceSearchEntryText
		{
			get { return _placeSearchEntryText; }
			set
			{
				SetProperty(ref _placeSearchEntryText, value);

				if (!string.IsNullOrWhiteSpace(value) && value.Length >= 3)
				{
					// The returned task is not awaited, so the setter returns at once and the
					// lookup runs in the background.
					GetPlacePredictions();
				}
			}
		}

		public ObservableCollection<PlaceInfo> PredictedPlaceCollection
		{
			// Created on first read, so bindings never see null before Init assigns the
			// favourites.
			get => _predictedPlaceCollection ??= new ObservableCollection<PlaceInfo>();
			set { SetProperty(ref _predictedPlaceCollection, value); }
		}
		#endregion

		#region Commands

		public ICommand SelectPlaceCommand { get; }
		public ICommand SelectFavouriteCommand { get; }
		#endregion


		public PlaceSearchViewModel(PlaceSearchInitiator initiator)
		{
			_initiator = initiator;

			SelectPlaceCommand = new Command<PlaceInfo>(OnSelectPlace);
			SelectFavouriteCommand = new Command<PlaceInfo>(OnSelectFavorite);
			Init();
		}

		private void Init()
		{
			// The list starts with the saved favourites until a search replaces it.
			PredictedPlaceCollection = new ObservableCollection<PlaceInfo>(PreferencesHelper.FavouritePlaces);
		}

		private void OnSelectFavorite(PlaceInfo place)
		{
			if (place.IsFavourited)
				PreferencesHelper.RemoveFavourite(place);
			else
				PreferencesHelper.AddFavourite(place);
			
			place.Update();
		}

		internal void ClearSearch()
		{
			// An empty value is below the three-character threshold, so this does not start a
			// lookup.
			PlaceSearchEntryText = string.Empty;
			PredictedPlaceCollection = new ObservableCollection<PlaceInfo>(PreferencesHelper.FavouritePlaces);
			IsBusy = false;
			_searchInProcess = false;
			// Resetting both flags makes the next keystroke start a fresh lookup rather than being
			// counted as an overtaking one.
			_needCancelPrevRequest = false;
		}

		/// <summary>
		/// Example: typing "Ber" starts call A, which sets _searchInProcess. If "Berl" arrives
		/// within 1200 ms, call B sets _needCancelPrevRequest. When A wakes it sees the flag,
		/// clears it and stops. B then wakes and queries GeocoderService with the text current at
		/// that moment.
		/// </summary>
		private async Task GetPlacePredictions()
		{
			if (!_searchInProcess)
				_searchInProcess = true;
			else
				_needCancelPrevRequest = true;

			await Task.Delay(1200);

			if (_needCancelPrevRequest == false)
			{
				IsBusy = true;
				// The current entry text is read after the delay, so the query uses the latest
				// input.
				var places = await GeocoderService.GetLocations(PlaceSearchEntryText);
				PredictedPlaceCollection = new ObservableCollection<PlaceInfo>(places);
				_searchInProcess = false;
				_needCancelPrevRequest = false;
				IsBusy = false;
			}
			else
			{
				_needCancelPrevRequest = false;
				Console.WriteLine("REQUEST CANCEL");
			}
		}

		private async void OnSelectPlace(PlaceInfo placeInfo)
		{
			try
			{
				switch (_initiator)
				{
					case PlaceSearchInitiator.Map:
						MessagingCenter.Send(placeInfo, "SelectPlaceForMap");
						break;
					case PlaceSearchInitiator.Weather:
						MessagingCenter.Send(placeInfo, "SelectPlaceForWeather");
						break;
					case PlaceSearchInitiator.AI:
						MessagingCenter.Send(placeInfo, "SelectPlaceForAI");
						break;
					// Any initiator other than the three handled here sends the weather message.
					default:
						MessagingCenter.Send(placeInfo, "SelectPlaceForWeather");
						break;
				}
				await Application.Current.MainPage.Navigation.PopModalAsync();
			}
			catch (Exception e)
			{
				// Any exception from sending or closing the page is shown as this alert.
				await Application.Current.MainPage.DisplayAlert("", LocalizeResource.GeolocationNotAvailableText, LocalizeResource.OkText);
			}
		}
	}
}
