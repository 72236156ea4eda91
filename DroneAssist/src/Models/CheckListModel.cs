/*
 * A named checklist and its items, stored whole in the checklist JSON file.
 */
using System.Collections.Generic;

namespace DroneAssist.Models
{
    public class CheckListModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public List<CheckListItemModel> Items { get; set; } = new List<CheckListItemModel>();
    }
}
