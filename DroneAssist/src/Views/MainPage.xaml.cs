/*
 * Sets up the tabbed main page. After the XAML builds the five tabs, each one gets a glyph icon
 * from the solid icon font, all at one size. Whenever the selected tab changes, the page currently
 * on top of that tab's navigation stack is told to reload its data, but only when it is the wind
 * details page or the map page.
 */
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

            // This has to run after InitializeComponent, because the named tab fields are only set
            // by that call.
            TabConditionsPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.ConditionsIcon, FontFamily = GlobalStatic.SolidIconsFontFamily, Size = TabSize };
            TabMapPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.MapIcon, FontFamily = GlobalStatic.SolidIconsFontFamily, Size = TabSize };
            TabSettingsPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.SettingsIcon, FontFamily = GlobalStatic.SolidIconsFontFamily, Size = TabSize };
            TabWindPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.WindIcon, FontFamily = GlobalStatic.SolidIconsFontFamily, Size = TabSize };
            TabShopPage.IconImageSource = new FontImageSource { Glyph = GlobalStatic.ToolsIcon, FontFamily = GlobalStatic.SolidIconsFontFamily, Size = TabSize };
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            var navigationPage = CurrentPage as NavigationPage;

            // The check looks at the top page of the tab's stack, so a page pushed over the wind
            // or map page stops the reload. Other tabs keep whatever data they already had.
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
