using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DroneAssist.Helpers;
using DroneAssist.ViewModels;

namespace DroneAssist.Views;

public partial class RemoveAdsPage : ContentPage
{
}
