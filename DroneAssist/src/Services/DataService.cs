/*
 * Keeps checklists in one JSON file of the app's data folder. Every operation reads the whole file
 * through Load, edits the list in memory and writes it all back through Save, so no state is held
 * between calls. Items are found by Id across all lists, and their order comes from Index. Init
 * must run before the first read, or the lists stay empty until something is saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.Resources.Localization;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace DroneAssist.Services
{
    /// <summary>
    /// Keeps the checklists and their items in a JSON file of the app's data folder.
    /// </summary>
    public static class DataService
    {
        /// <summary>
        /// One item is built for each resource key pair DefaultCheckListItemTitle1…8 and
        /// DefaultCheckListItemMessage1…8.
        /// </summary>
        private const int DefaultItemsCount = 8;

        /// <summary>
        /// Built on each use from the platform data directory.
        /// </summary>
        private static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "checklists.json");

        /// <summary>
        /// On first use writes the "Preflight" list with the default items of the resources.
        /// </summary>
        public static async Task Init()
        {
            // The flag is set only after the file is written, so a failed write leaves Init to run
            // again next time.
            if (PreferencesHelper.IsChecklistInit)
                return;

            var checkList = new CheckListModel { Id = 1, Title = "Preflight" };
            // Ids run 1 to 8, and Index is the id minus one, so the list starts in resource order.
            for (int i = 1; i <= DefaultItemsCount; i++)
            {
                checkList.Items.Add(new CheckListItemModel
                {
                    Id = i,
                    Index = i - 1,
                    Title = LocalizeResource.ResourceManager.GetString("DefaultCheckListItemTitle" + i),
                    Subtitle = LocalizeResource.ResourceManager.GetString("DefaultCheckListItemMessage" + i)
                });
            }
            Save(new List<CheckListModel> { checkList });
            PreferencesHelper.IsChecklistInit = true;
        }

        public static async Task<CheckListModel> GetFirstChecklist()
        {
            return Load().FirstOrDefault();
        }

        public static async Task<CheckListModel> GetChecklistByTitle(string title)
        {
            return Load().FirstOrDefault(c => c.Title == title);
        }

        public static async Task<List<CheckListItemModel>> GetChecklistItems(int checkListId)
        {
            // Throws when no list has the id; items come back sorted by Index.
            return Load().First(c => c.Id == checkListId).Items.OrderBy(i => i.Index).ToList();
        }

        public static async Task CreateCheckListItem(CheckListModel checkList, int index, string title, string subtitle)
        {
            var checkLists = Load();
            // Ids are unique across all lists: the new id is one more than the largest id
            // anywhere, so with items 1 to 8 it is 9, and with no items it is 1.
            var id = checkLists.SelectMany(c => c.Items).Select(i => i.Id).DefaultIfEmpty().Max() + 1;
            checkLists.First(c => c.Id == checkList.Id).Items.Add(new CheckListItemModel { Id = id, Index = index, Title = title, Subtitle = subtitle });
            Save(checkLists);
        }

        public static async Task UpdateChecklistItem(CheckListItemModel item)
        {
            var checkLists = Load();
            // Replaces the stored item that has the same Id. If no item matches, nothing changes
            // and the file is rewritten as it was.
            Replace(checkLists, item);
            Save(checkLists);
        }

        public static async Task DeleteChecklistItem(CheckListItemModel item)
        {
            var checkLists = Load();
            // Removes the id from every list.
            checkLists.ForEach(c => c.Items.RemoveAll(i => i.Id == item.Id));
            Save(checkLists);
        }

        /// <summary>
        /// Stores the items in the order given, with their checks.
        /// </summary>
        public static async Task UpdateChecklistItemIndexes(List<CheckListItemModel> items)
        {
            var checkLists = Load();
            for (int i = 0; i < items.Count; i++)
            {
                // Index becomes the list position, so positions 0, 1, 2… overwrite whatever
                // indexes were there; the caller's objects are changed too.
                items[i].Index = i;
                Replace(checkLists, items[i]);
            }
            Save(checkLists);
        }

        private static void Replace(List<CheckListModel> checkLists, CheckListItemModel item)
        {
            foreach (var checkList in checkLists)
            {
                int index = checkList.Items.FindIndex(i => i.Id == item.Id);
                if (index >= 0)
                    checkList.Items[index] = item;
            }
        }

        private static List<CheckListModel> Load()
        {
            // A missing file reads as an empty list.
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<List<CheckListModel>>(File.ReadAllText(FilePath))
                : new List<CheckListModel>();
        }

        private static void Save(List<CheckListModel> checkLists)
        {
            // Overwrites the whole file on every change.
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(checkLists));
        }
    }
}
