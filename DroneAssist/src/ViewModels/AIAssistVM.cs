/*
 * Runs the assistant chat. It starts with a welcome message and tries to fill the place from the
 * phone's location. A place published under "SelectPlaceForAI" replaces both the coordinates and
 * the place text. Typed questions and the four quick-action questions all go through Ask, which
 * appends the question and a reply placeholder, scrolls to it, and fills the placeholder when
 * AIAssistService answers. The place text sent is whatever GeolocationText holds at that moment.
 */
using System.Collections.ObjectModel;
using DroneAssist.Models;
using DroneAssist.Models.Place;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
    /// <summary>
    /// The AI assistant's chat: messages, the question typed and the place asked about.
    /// </summary>
    public class AIAssistVM : BaseViewModel
    {
        private string userMessage;
        private string geolocationText;
        /// <summary>
        /// Null until a location is granted or a place is picked, and reset to null at the start of
        /// each location request.
        /// </summary>
        private Location location;
        private readonly LocationService locationService = new LocationService();
        private readonly AIAssistService aiAssistService = new AIAssistService();

        public AIAssistVM()
        {
            SendMessageCommand = new Command(OnSendMessage);
            GetCurrentLocationCommand = new Command(OnGetCurrentLocation);
            // The chat opens with the assistant's greeting.
            MessagesAI.Add(new AIMessage(LocalizeResource.AIWelcomeMessage, true, false));
            // A page that publishes the picked place through MessagingCenter, with the PlaceInfo
            // as sender, feeds OnSelectPlace.
            MessagingCenter.Subscribe<PlaceInfo>(this, "SelectPlaceForAI", OnSelectPlace);
            // Runs without being awaited, so the place text may still be empty when the page first
            // shows.
            OnGetCurrentLocation();
        }

        /// <summary>
        /// Set by the page; while it is null, Ask skips scrolling.
        /// </summary>
        public CollectionView MessageCollectionView { get; set; }
        public ObservableCollection<AIMessage> MessagesAI { get; } = new ObservableCollection<AIMessage>();
        public Command SendMessageCommand { get; }
        public Command GetCurrentLocationCommand { get; }

        public string UserMessage
        {
            get => userMessage;
            set => SetProperty(ref userMessage, value);
        }

        public string GeolocationText
        {
            get => geolocationText;
            set => SetProperty(ref geolocationText, value);
        }

        /// <summary>
        /// Each quick action sends a fixed localized question.
        /// </summary>
        public void OnRecomendPlaceForFly() => Ask(LocalizeResource.AIPlaceForFly);
        public void OnCheckWeather() => Ask(LocalizeResource.AIFlyWeather);
        public void OnFlyRestriction() => Ask(LocalizeResource.AIFlyRestriction);
        public void OnCheckNFZ() => Ask(LocalizeResource.AIFlyNFZ);

        private void OnSendMessage()
        {
            Ask(UserMessage);
            // Ask has already taken the text before this clears the box.
            UserMessage = string.Empty;
        }

        /// <summary>
        /// Adds the user's question and a busy reply, which the answer (or the error text) then fills.
        /// </summary>
        private async void Ask(string question)
        {
            MessagesAI.Add(new AIMessage(question, false, false));
            var reply = new AIMessage(string.Empty, true, true);
            MessagesAI.Add(reply);
            // Scrolls to the placeholder so the pending answer is visible.
            MessageCollectionView?.ScrollTo(reply);
            // A null answer, from an error status or an exception, shows the localized warning
            // text instead.
            reply.Message = await aiAssistService.GetAnswer(question, GeolocationText, location) ?? LocalizeResource.ApiUpdateWarningText;
            reply.IsBusy = false;
        }

        private void OnSelectPlace(PlaceInfo placeInfo)
        {
            location = placeInfo.Location;
            // The address becomes the place text sent with later questions.
            GeolocationText = placeInfo.Address;
        }

        private async void OnGetCurrentLocation()
        {
            location = null;
            if (await locationService.CheckAndRequestLocationPermission() is PermissionStatus.Granted)
            {
                location = await locationService.GetLocationAsync();
                // Without a picked place, the coordinates printed as text serve as the place.
                GeolocationText = $"{location.Latitude}, {location.Longitude}";
            }
            else
            {
                // Without permission the place text is the permission message, and location stays
                // null, so no coordinates are sent.
                GeolocationText = LocalizeResource.NoGeolocationPermission;
            }
        }
    }
}
