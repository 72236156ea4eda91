using System.Collections.ObjectModel;
using DroneAssist.Models;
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

        public AIAssistVM()
        {
            SendMessageCommand = new Command(() => { });
            GetWeatherForCurrentLocationCommand = new Command(() => { });
        }

        public CollectionView MessageCollectionView { get; set; }
        public ObservableCollection<AIMessage> MessagesAI { get; } = new ObservableCollection<AIMessage>();
        public Command SendMessageCommand { get; }
        public Command GetWeatherForCurrentLocationCommand { get; }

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

        public void OnRecomendPlaceForFly() { }
        public void OnCheckWeather() { }
        public void OnFlyRestriction() { }
        public void OnCheckNFZ() { }
    }
}
