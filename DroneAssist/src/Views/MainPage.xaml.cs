using DroneAssist.Extensions;
using DroneAssist.ViewModels;
using DroneAssist.Views.Shop;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DroneAssist.Views
{
    public partial class MainPage : TabbedPage
    {
        private const int TabSize = 26;

        public MainPage()
        {
            InitializeComponent();

            TabConditionsPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.ConditionsIcon, FontFamily = "IconsSolidFont", Size = TabSize };
            TabMapPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.MapIcon, FontFamily = "IconsSolidFont", Size = TabSize };
            TabSettingsPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.SettingsIcon, FontFamily = "IconsSolidFont", Size = TabSize };
            TabWindPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.WindIcon, FontFamily = "IconsSolidFont", Size = TabSize };
            TabShopPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.ToolsIcon, FontFamily = "IconsSolidFont", Size = TabSize };
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            var navigationPage = CurrentPage as NavigationPage;

            if (navigationPage.CurrentPage is WindDetailsPage windPage)
            {
                windPage.LoadData();
            }
            else if (navigationPage.CurrentPage is MapPage mapPage)
            {
                mapPage.LoadData();
            }
        }
    }
}
