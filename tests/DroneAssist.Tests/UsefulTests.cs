/*
 * Exercises the Useful tab, reached through TabShopPage: the checklist, the assistant chat, the
 * store list and the Part107 link. Useful points the app at the given device data and a Moscow
 * location, marks the welcome done and opens the tab. Passing the same device string to a second
 * Useful call checks what was stored. The location variable is cleared after each test, while
 * DEVICE_DATA stays until the next session sets it.
 */
using System;
using System.Linq;
using DroneAssist.Helpers;
using Xunit;

namespace DroneAssist.Tests
{
    public class UsefulTests
    {
        static string Text(string name) => AppSession.Text(name);

        /// <summary>
        /// Default checklist titles are resources numbered 1 to 8 in these tests.
        /// </summary>
        static string Title(int number) => Text("DefaultCheckListItemTitle" + number);

        // A session past the welcome, at Moscow, on the Useful tab.
        static Func<string, string> Useful(string device)
        {
            Environment.SetEnvironmentVariable("DEVICE_DATA", device);
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", "55.7558,37.6173");
            PreferencesHelper.IsWelcomeEnd = true;
            var run = AppSession.Start(device);
            run("tap TabShopPage");
            return run;
        }

        [Fact]
        public void ChecklistChecksAddsReordersDeletesKeepsItemsAndCompletesOnlyWhenAllChecked()
        {
            try
            {
                string device = AppSession.NewDeviceData();
                var run = Useful(device);
                run("tap " + Text("RunChecklist"));
                // Pressing complete with only one item checked must keep the user on
                // CheckListPage.
                run("tap " + Title(3));
                Assert.Contains("CheckListPage", run("tap " + Text("CheckListButtonComplete")));
                run("tap AddIcon");
                run("type ItemTitle Props");
                run("tap " + Text("PopUpAddButton"));
                run("tap EditIcon");
                // The later order check shows that this tap moves item 5 above item 4, and that
                // the next tap, confirmed with Yes, deletes item 1.
                run("tap \uF0D8 in " + Title(5));
                run("tap \uF1F8 in " + Title(1));
                run("answer " + Text("Yes"));
                run("back");
                run("quit");

                var next = Useful(device);
                string list = next("tap " + Text("RunChecklist"));
                Assert.DoesNotContain(Title(1), list);
                // IndexOf gives -1 for a missing label, so requiring the first index above 0 and
                // the list sorted ascending means every title is found, in this order.
                var order = new[] { Title(2), Title(3), Title(5), Title(4), Title(6), Title(7), Title(8), "Props" }.Select(title => list.IndexOf($"Label \"{title}\"")).ToList();
                Assert.True(order[0] > 0 && order.SequenceEqual(order.OrderBy(at => at)), list);
                // 1/8 is the one item checked earlier out of seven remaining defaults plus Props,
                // so checks are kept across the restart too.
                Assert.Contains(Text("CheckListButtonComplete") + " 1/8", list);
                foreach (var title in new[] { Title(2), Title(4), Title(5), Title(6), Title(7), Title(8), "Props" })
                    next("tap " + title);
                string done = next("tap " + Text("CheckListButtonComplete"));
                next("quit");
                Assert.Contains("> UsefulPage", done);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
            }
        }

        [Fact]
        public void AssistantAnswersQuickAndTypedQuestionsAboutThePlaceChosen()
        {
            try
            {
                var run = Useful(AppSession.NewDeviceData());
                Assert.Contains(Text("AIWelcomeMessage").Split('\n')[0], run("tap " + Text("AIAssistantText")));
                run("tap " + Text("AIFlyWeather"));
                Assert.Contains("In Moscow now:", run("wait 5"));
                // Tapping the label with the coordinates opens the place search used to pick
                // London.
                run("tap 55.7558, 37.6173");
                run("type PlaceSearchEntry London");
                run("wait 5");
                run("tap London, City of London, Greater London, United Kingdom");
                run("type " + Text("MessagePlaceHolder") + " weather?");
                // The typed question is sent for the chosen place, so the answer names London
                // instead of Moscow.
                run("enter " + Text("MessagePlaceHolder"));
                string london = run("wait 5");
                // The last button returns the place label to the device's own coordinates.
                string here = run("tap \uF124");
                run("quit");
                Assert.Contains("Label \"weather?\"", london);
                Assert.Contains("In London now:", london);
                Assert.Contains("Label \"55.7558, 37.6173\"", here);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
            }
        }

        [Fact]
        public void StoreItemOpensItsLinkInTheBrowser()
        {
            var run = Useful(AppSession.NewDeviceData());
            string store = run("tap " + Text("DroneShop"));
            string tapped = run("tap DJI Mini 2");
            run("quit");
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
            // The store shows seven entries, and tapping one opens its fixed link in the browser.
            Assert.Contains("CollectionView #StoreList 7 items", store);
            Assert.Contains("[browser] https://click.dji.com/AMojCfQiabxznMFbEFIcag?pm=ad_image", tapped);
        }

        [Fact]
        public void Part107OpensTheAppLinkInTheBrowser()
        {
            var run = Useful(AppSession.NewDeviceData());
            string tapped = run("tap Part107");
            run("quit");
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
            // Part107 opens the link held in Consts rather than a localized text.
            Assert.Contains("[browser] " + Consts.Part107AppLink, tapped);
        }
    }
}
