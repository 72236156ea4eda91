/*
 * Code-behind of the checklist page, with CheckListViewModel as its binding context. Toolbar taps
 * toggle edit mode or open the add popup, and closing the popup reloads the list. Row gestures
 * take the row's CheckListItemModel from the sender's BindingContext and hand it to the view model
 * to move, delete or toggle it. Analytics events are tracked before each action.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using DroneAssist.Resources.Localization;
using DroneAssist.Models;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckListPage : ContentPage
    {
        public ViewModels.CheckListViewModel vm { get; set; }
        /// <summary>
        /// Replaced on each add tap.
        /// </summary>
        AddPopupView _popup;
        public CheckListPage()
        {
            InitializeComponent();
            vm = new ViewModels.CheckListViewModel();
            BindingContext = vm;

            // Both toolbar icons are drawn from the solid icon font.
            AddIcon.IconImageSource = new FontImageSource()
            {
                FontFamily = GlobalStatic.SolidIconsFontFamily,
                Glyph = GlobalStatic.PlusIcon,
                Size = 20
            };


            EditIcon.IconImageSource = new FontImageSource()
            {
                FontFamily = GlobalStatic.SolidIconsFontFamily,
                Glyph = GlobalStatic.EditIcon,
                Size = 20
            };
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Lets the view model act when the page leaves the screen.
            vm.OnDisappearing();
        }

        void EditClicked(object sender, EventArgs e)
        {
            Consts.TrackEvent("edit_checklist");

            // Toggling again leaves edit mode.
            vm.IsEdit = !vm.IsEdit;
        }

        void AddClicked(object sender, EventArgs e)
        {
            Consts.TrackEvent("open_checklist_popup");

            _popup = new AddPopupView();

            _popup.Dismissed += _popup_Dismissed;

            Navigation.ShowPopup(_popup);
        }

        private void _popup_Dismissed(object sender, PopupDismissedEventArgs e)
        {
            // Reloads the whole list after the popup closes, so an item added there appears.
            vm.LoadCheckList();
        }

        void MoveToUpTap(object sender, EventArgs e)
        {
            // The row label's binding context is the item the row shows.
            var bind = (CheckListItemModel)((Label)sender).BindingContext;

            vm.MoveToUp(bind);
        }

        void MoveToDownTap(object sender, EventArgs e)
        {
            var bind = (CheckListItemModel)((Label)sender).BindingContext;

            vm.MoveToDown(bind);
        }

        async private void DeleteTap(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms.
            if (await DisplayAlert(LocalizeResource.ConfirmDeleteChecklistItemTitle, LocalizeResource.ConfirmDeleteChecklistItemMessage, LocalizeResource.Yes, LocalizeResource.Cancel))
            {
                Consts.TrackEvent("delete_checklist_item");

                var bind = (CheckListItemModel)((Label)sender).BindingContext;

                await vm.DeleteItem(bind);
            }
        }

        void CompleteClick(object sender, EventArgs e)
        {
            Consts.TrackEvent("try_checklist_complete");

            // With unchecked items left, only the try event is tracked and the page stays open.
            if (vm.IsCompleteAllItems == true)
            {
                Consts.TrackEvent("checklist_complete_click");
                Navigation.PopAsync();
            }
        }

        void ItemTextTapped(object sender, EventArgs e)
        {
            var bind = (CheckListItemModel)((StackLayout)sender).BindingContext;

            // Goes through the model's setter, which sends the update message only when the value
            // actually changes.
            bind.IsCheck = !bind.IsCheck;
        }

    }
}
