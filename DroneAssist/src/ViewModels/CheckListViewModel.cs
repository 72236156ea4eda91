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

        public string CompleteText { get
            {
                int completeCount = Cheklist.Count(item => item.IsCheck == true);
                return $"{LocalizeResource.CheckListButtonComplete} {completeCount}/{Cheklist.Count}";
            }
        }

        public bool IsCompleteAllItems
        {
            get { return Cheklist.All(item => item.IsCheck == true); }
        }

        private ObservableCollection<CheckListItemModel> _cheklist;
        public ObservableCollection<CheckListItemModel> Cheklist
        {
            get { return _cheklist; }
            set { SetProperty(ref _cheklist, value); }
        }

        private CheckListModel DefaultCheckList;

        public CheckListViewModel()
        {
            Cheklist = new ObservableCollection<CheckListItemModel>();
            InitAndLoadCheckList();

            MessagingCenter.Subscribe<object>(this, "ChecklistItemUpdateSelected", OnUpdateCheckListItem);
        }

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

            Cheklist = new ObservableCollection<CheckListItemModel>(checklist);

            Cheklist.CollectionChanged += Cheklist_CollectionChanged;

            OnPropertyChanged(nameof(CompleteText));
            OnPropertyChanged(nameof(IsCompleteAllItems));
        }

        private void Cheklist_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(CompleteText));
        }

        public async Task DeleteItem(CheckListItemModel model)
        {
            await DataService.UpdateChecklistItemIndexes(Cheklist.ToList());
            await DataService.DeleteChecklistItem(model);
            await LoadCheckList();
        }

        internal void MoveToUp(CheckListItemModel model)
        {
            var index = Cheklist.IndexOf(model);
            if (index > 0)
            {
                Cheklist.Move(index, index - 1);
            }
        }

        internal void MoveToDown(CheckListItemModel model)
        {
            var index = Cheklist.IndexOf(model);
            if (index < Cheklist.Count - 1)
            {
                Cheklist.Move(index, index + 1);
            }
        }


        internal async void OnDisappearing()
        {
            await DataService.UpdateChecklistItemIndexes(Cheklist.ToList());
        }
    }
}
