/*
 * Shows the drone store page and gives every new instance its own DronesStoreViewModel as binding
 * context.
 */
using DroneAssist.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views.Shop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DronesStorePage : ContentPage
    {
        public DronesStorePage()
        {
            InitializeComponent();
            BindingContext = new DronesStoreViewModel();
        }
    }
}
