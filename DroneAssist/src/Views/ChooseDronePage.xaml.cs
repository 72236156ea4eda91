/*
 * Lets the user pick a drone model, either from a list bound to a ChooseDroneVM or by typing a
 * name. Either way, the choice is saved to PreferencesHelper.UserDroneModel, the page pops back,
 * and a "user_choose_drone" event is tracked.
 */
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.ViewModels;
using System;
using System.Linq;
using DroneAssist.Resources.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseDronePage : ContentPage
    {
        // -----------------------------------------------------------
        public ChooseDroneVM VM { get; set; }
        // -----------------------------------------------------------

        // -----------------------------------------------------------
        public ChooseDronePage()
        {
            InitializeComponent();

            // The view model becomes the BindingContext, so the XAML bindings resolve against it.
            VM = new ChooseDroneVM();
            BindingContext = VM;
        }
        // -----------------------------------------------------------

        // -----------------------------------------------------------
        void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast uses "as", so an item that is not a DroneModel, or an empty selection,
            // stores null.
            PreferencesHelper.UserDroneModel = e.CurrentSelection.FirstOrDefault() as DroneModel;

            //go back
            Navigation.PopAsync();

            // The label joins brand and name with a space; Brand "A" and Name "B" give "A B".
            Consts.TrackEvent("user_choose_drone", "Model", PreferencesHelper.UserDroneModel.Brand + " " + PreferencesHelper.UserDroneModel.Name);
        }

        async void OnTapManual(object sender, EventArgs e)
        {
            var answer = await DisplayPromptAsync(LocalizeResource.DialogDroneModelTitle, LocalizeResource.DialogDroneModelMessage);

            // A cancelled prompt returns null and leaves the stored model unchanged, while an
            // empty entry still gets here.
            if (answer != null)
            {
                // Typed models have an empty Brand, so the tracked label starts with a space, like
                // " X".
                PreferencesHelper.UserDroneModel = new DroneModel
                {
                    Brand = "",
                    Name = answer
                };

                //go back
                Navigation.PopAsync();

                Consts.TrackEvent("user_choose_drone", "Model", PreferencesHelper.UserDroneModel.Brand + " " + PreferencesHelper.UserDroneModel.Name);
            }
        }
        // -----------------------------------------------------------
    }
}
