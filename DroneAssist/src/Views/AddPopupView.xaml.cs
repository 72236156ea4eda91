/*
 * Shows a popup that either edits a given checklist item or adds a new one to the checklist titled
 * "Preflight". The add button's handler calls the save, which writes the title and description
 * fields through the data service and then closes the popup.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DroneAssist.Resources.Localization;
using DroneAssist.Models;
using DroneAssist.Services;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddPopupView : Popup
    {
        /// <summary>
        /// Null means saving creates a new item instead of updating one.
        /// </summary>
        private CheckListItemModel? _checkListItem;

        public AddPopupView()
        {
            InitializeComponent();


        }

        public AddPopupView(CheckListItemModel? checkListItem)
        {
            InitializeComponent();
            _checkListItem = checkListItem;
        }

        public async void OnSave()
        {
            if (_checkListItem != null)
            {
                _checkListItem.Title = ItemTitle.Text;
                _checkListItem.Subtitle = ItemDescription.Text;
                await DataService.UpdateChecklistItem(_checkListItem);
            }
            else
            {
                var checkList = await DataService.GetChecklistByTitle("Preflight");
                // Items are loaded first because their count is passed to the create call; with 3
                // existing items it passes 3.
                checkList.Items = await DataService.GetChecklistItems(checkList.Id);
                await DataService.CreateCheckListItem(checkList, checkList.Items.Count, ItemTitle.Text, ItemDescription.Text);
            }

            // Runs only after the awaited data call finishes, and returns true as the popup's
            // result.
            Dismiss(true);
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            OnSave();
        }
    }
}
