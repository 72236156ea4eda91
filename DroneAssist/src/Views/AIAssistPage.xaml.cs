/*
 * Code-behind for the assistant chat page, which builds one view model, gives it the page's
 * message list and binds to it; each quick-action handler records a named event through
 * Consts.TrackEvent and then calls the matching view-model method.
 */
using DroneAssist.Models;
using DroneAssist.ViewModels;
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AIAssistPage : ContentPage
    {
        AIAssistVM VM;
        public AIAssistPage()
        {
            InitializeComponent();
            VM = new AIAssistVM();
            // InitializeComponent must run first, since it fills in the MessageCollectionView
            // field handed over here.
            VM.MessageCollectionView = MessageCollectionView;
            this.BindingContext = VM;

        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Consts.TrackEvent("open_search");
            // Opens place search modally, tagged with the AI initiator.
            this.Navigation.PushModalAsync(new PlaceSearchPage(PlaceSearchInitiator.AI));
        }

        private void OnRecomendPlaceForFly(object sender, EventArgs e)
        {
            Consts.TrackEvent("ai_rec_place");
            VM.OnRecomendPlaceForFly();
        }

        private void OnCheckWeather(object sender, EventArgs e)
        {
            Consts.TrackEvent("ai_weather");
            VM.OnCheckWeather();
        }

        private void OnFlyRestriction(object sender, EventArgs e)
        {
            Consts.TrackEvent("ai_rec_restriction");
            VM.OnFlyRestriction();
        }

        private void OnCheckNFZ(object sender, EventArgs e)
        {
            Consts.TrackEvent("ai_rec_nfz");
            VM.OnCheckNFZ();
        }

        private void Entry_Completed(object sender, EventArgs e)
        {
            // The entry's completion key sends through the same command, with a null parameter.
            VM.SendMessageCommand.Execute(null);
        }
    }
}
