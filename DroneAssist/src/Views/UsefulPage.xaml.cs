/*
 * Menu page of extra tools, whose handlers are wired from the XAML. The checklist, AI assistant
 * and drone shop entries each push a new page instance onto the navigation stack. The Part 107
 * entry instead opens Consts.Part107AppLink through ShareService.OpenBrowser, so no page is pushed
 * for it.
 */
using System;
using DroneAssist.Services;
using DroneAssist.Views.Shop;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsefulPage : ContentPage
    {
        public UsefulPage()
        {
            InitializeComponent();
        }

        private async void OnOpenChecklist(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CheckListPage());
        }

        private async void OnOpenAIAssistant(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new AIAssistPage());
        }

        private async void OnOpenDroneShop(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new DronesStorePage());
        }

        private async void OnOpenPart107(object sender, EventArgs e)
        {
            await ShareService.OpenBrowser(Consts.Part107AppLink);
        }
    }
}
