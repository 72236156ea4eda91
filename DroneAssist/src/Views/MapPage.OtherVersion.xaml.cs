using DIPS.Xamarin.UI.Controls.Sheet;
using Xamarin.Forms.GoogleMaps;

namespace DroneAssist.Views
{
    using ViewModels;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    /// <summary>
    /// Map page.
    /// </summary>
    public partial class MapPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapPage" /> class.
        /// </summary>
        public MapPage()
        {
            InitializeComponent();
        }
    }
}
