/*
 * Creates a RemoveAdsViewModel as the binding context and pops the modal stack when the view model
 * raises ClosePage or when OnClose handles an event.
 */
#region Using Directives

using DroneAssist.ViewModels;
using Xamarin.Forms;

#endregion

namespace DroneAssist.Views
{
    /// <summary>
    /// The Remove Ads Page.
    /// </summary>
    public partial class RemoveAdsPage : ContentPage
    {
        #region Variables

        private RemoveAdsViewModel VM;

        #endregion

        public RemoveAdsPage()
        {
            InitializeComponent();
            VM = new RemoveAdsViewModel();
            VM.ClosePage += OnClosePage;
            BindingContext = VM;
        }

        void OnClosePage()
        {
            // The returned task is not awaited, so the pop finishes after this handler returns.
            Navigation.PopModalAsync();
        }

        void OnClose(object sender, System.EventArgs e)
        {
            Navigation.PopModalAsync();
        }
    }
}
