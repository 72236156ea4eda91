/*
 * Backs a checklist screen: once the data service is initialised, it loads the items of the first
 * stored checklist into an observable collection and derives a "done/total" label and an all-done
 * flag from each item's IsCheck. Those two values are refreshed in three ways: every reload raises
 * both, the collection's CollectionChanged raises the label, and the "ChecklistItemUpdateSelected"
 * message raises both. Items are reordered in memory with Move. The new order is saved through
 * UpdateChecklistItemIndexes when the page disappears or before an item is deleted. LoadCheckList
 * reads DefaultCheckList.Id, so InitAndLoadCheckList must assign it first.
 */
using DroneAssist.Common;
using DroneAssist.Models;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
    public class CheckListViewModel : BaseViewModel
    {
        private bool _isEdit;
        public bool IsEdit
        {
            get { return _isEdit; }
            set { SetProperty(ref _isEdit, value); }
        }

        /// <summary>
        /// Counts checked items on every read; with 3 of 5 checked it returns the localized button
        /// text followed by "3/5", and an empty list gives "0/0".
        /// </summary>
        public string CompleteText { get
            {
                int completeCount = Checklist.Count(item => item.IsCheck == true);
                return $"{LocalizeResource.CheckListButtonComplete} {completeCount}/{Checklist.Count}";
            }
        }

        public bool IsCompleteAllItems
        {
            // All returns true for an empty collection, so a checklist with no items reports as
            // complete.
            get { return Checklist.All(item => item.IsCheck == true); }
        }

        private ObservableCollection<CheckListItemModel> _checklist;
        public ObservableCollection<CheckListItemModel> Checklist
        {
            get { return _checklist; }
            set { SetProperty(ref _checklist, value); }
        }

        /// <summary>
        /// Assigned only in InitAndLoadCheckList; its Id selects which items LoadCheckList reads.
        /// </summary>
        private CheckListModel DefaultCheckList;

        public CheckListViewModel()
        {
            Checklist = new ObservableCollection<CheckListItemModel>();
            InitAndLoadCheckList();

            // Ticking an item changes a property of that item, which CollectionChanged never
            // reports, so this message is what makes the count and the flag be read again.
            MessagingCenter.Subscribe<object>(this, "ChecklistItemUpdateSelected", OnUpdateCheckListItem);
        }

        /// <summary>
        /// The constructor cannot await, so this async void method keeps the order: Init first,
        /// then the first checklist, then its items.
        /// </summary>
        private async void InitAndLoadCheckList()
        {
            await DataService.Init();

            DefaultCheckList = await DataService.GetFirstChecklist();

            LoadCheckList();
        }

        private void OnUpdateCheckListItem(object obj)
        {
            OnPropertyChanged(nameof(CompleteText));
            OnPropertyChanged(nameof(IsCompleteAllItems));
        }

        public async Task LoadCheckList()
        {
            var checklist = await DataService.GetChecklistItems(DefaultCheckList.Id);

            // Each load builds a new collection, and the handler below is attached to that new
            // instance only.
            Checklist = new ObservableCollection<CheckListItemModel>(checklist);

            Checklist.CollectionChanged += Checklist_CollectionChanged;

            OnPropertyChanged(nameof(CompleteText));
            OnPropertyChanged(nameof(IsCompleteAllItems));
        }

        private void Checklist_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(CompleteText));
        }

        public async Task DeleteItem(CheckListItemModel model)
        {
            // Saves the current on-screen order before deleting and reloading, so moves made since
            // the last save survive the re-read from storage.
            await DataService.UpdateChecklistItemIndexes(Checklist.ToList());
            await DataService.DeleteChecklistItem(model);
            await LoadCheckList();
        }

        internal void MoveToUp(CheckListItemModel model)
        {
            var index = Checklist.IndexOf(model);
            // Index 0 is already the top, and an item that is not in the list (IndexOf gives -1)
            // is also left alone.
            if (index > 0)
            {
                Checklist.Move(index, index - 1);
            }
        }

        internal void MoveToDown(CheckListItemModel model)
        {
            var index = Checklist.IndexOf(model);
            // The last index is Count - 1, so with 4 items the item at index 3 stays where it is.
            if (index < Checklist.Count - 1)
            {
                Checklist.Move(index, index + 1);
            }
        }


        /// <summary>
        /// Persists the order produced by MoveToUp and MoveToDown when the page goes away.
        /// </summary>
        internal async void OnDisappearing()
        {
            await DataService.UpdateChecklistItemIndexes(Checklist.ToList());
        }
    }
}
