using Xamarin.Forms;

namespace DroneAssist.Models
{
    public class CheckListItemModel : BaseModel
    {
        private bool isCheck;

        public int Id { get; set; }
        public int Index { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }

        /// <summary>
        /// A change tells the checklist to count the checked items again.
        /// </summary>
        public bool IsCheck
        {
            get => isCheck;
            set
            {
                if (SetProperty(ref isCheck, value))
                    MessagingCenter.Send<object>(this, MessageConsts.ChecklistItemUpdateSelected);
            }
        }
    }
}
