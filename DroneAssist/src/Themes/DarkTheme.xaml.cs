/*
 * Code-behind for a resource dictionary; its constructor loads the resources declared in the
 * paired XAML.
 */
using Xamarin.Forms;

namespace DroneAssist.Themes
{
    public partial class DarkTheme : ResourceDictionary
    {
        public DarkTheme()
        {
            InitializeComponent();
        }
    }
}
