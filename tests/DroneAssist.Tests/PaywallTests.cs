/*
 * Checks subscriptions two ways. UI tests drive the welcome slides, the paywall, notifications and
 * review prompts through AppSession, then read the device's preferences.json. Async tests call
 * PurchaseManager directly in the test process. CrossInAppBilling.Current decides whether a
 * purchase goes through: the default implementation refuses, while PaidStore accepts at its Now
 * and restores its Owned list. Each test that swaps the store puts the previous one back in
 * finally, and OnDevice gives each direct call a fresh device with PurchaseManager's static
 * purchase list cleared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using DroneAssist.Common;
using DroneAssist.Droid.Services;
using DroneAssist.Helpers;
using DroneAssist.Interfaces;
using Plugin.InAppBilling;
using Xamarin.Forms;
using Xunit;

namespace DroneAssist.Tests
{
    public class PaywallTests
    {
        static string Text(string name) => AppSession.Text(name);

        // PurchaseManager called in the test process runs on the Android head, as MainActivity starts it.
        static PaywallTests()
        {
            // A fixed en-US culture for all threads, set once before any test in the class runs.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            // Forms must be initialised before DependencyService registrations and PurchaseManager
            // calls in this process.
            Forms.Init(null, null);
            // Both analytics services are registered before any direct PurchaseManager call.
            DependencyService.Register<IAnalytics, AnalyticsService>();
            DependencyService.Register<IFBAnalytics, FacebookAnalyticsService>();
        }


        /// <summary>
        /// device is a directory; the end date is stored as DateTime.ToBinary's 64-bit value and is
        /// read back with FromBinary.
        /// </summary>
        static DateTime SubscriptionDateEnd(string device) =>
            DateTime.FromBinary(JsonDocument.Parse(File.ReadAllText(Path.Combine(device, "preferences.json"))).RootElement.GetProperty("SubscriptionDateEnd").GetInt64());

        [Fact]
        public void WelcomeSlidesEndOnThePaywallWhereBuyingIsRefusedAndClosingShowsTheTabs()
        {
            string device = AppSession.NewDeviceData();
            var run = AppSession.Start(device);
            try
            {
                // The first button moves to position 1 of the four slides.
                Assert.Contains("position 1 of 4", run("tap " + Text("WelcomePageButton1")));
                run("tap " + Text("WelcomePageButton2"));
                // The extra wait lets the store prices load into the paywall text.
                string paywall = run("tap " + Text("WelcomePageButton3")) + run("wait 2");
                Assert.Contains("position 3 of 4", paywall);
                Assert.Contains("$2.99 ", paywall);
                Assert.Contains("$5.99 ", paywall);
                Assert.Contains("$29.99 ", paywall);
                run("tap " + Text("SubscribePageMonth"));
                // Buying with the default store is refused: the welcome stays open and no alert is
                // shown.
                string refused = run("tap " + Text("WelcomePageButton4"));
                Assert.Contains("== WelcomePage", refused);
                Assert.DoesNotContain("[alert]", refused);
                Assert.Contains("[browser] https://droneapp.example/terms", run("tap " + Text("TermsOfuse")));
                Assert.Contains("[browser] https://droneapp.example/privacy", run("tap " + Text("PrivacyPolicy")));
                // Closing the last slide opens the main tabs.
                Assert.Contains("== MainPage", run("tap CloseButton"));
            }
            finally
            {
                run("quit");
            }
            string preferences = File.ReadAllText(Path.Combine(device, "preferences.json"));
            // The welcome is remembered as finished even though nothing was bought.
            Assert.Contains("\"IsWelcomeEnd\": true", preferences);
            // No subscription end is written after a refused purchase.
            Assert.DoesNotContain("SubscriptionDateEnd", preferences);
        }

        [Fact]
        public void ThePaywallShowsTheStorePricesAndUnpaidBuyAndRestoreLeaveTheGatesShut()
        {
            var run = AppSession.Start();
            try
            {
                run("tap CloseButton");
                run("tap TabSettingsPage");
                string paywall = run("tap " + Text("RemoveAds")) + run("wait 2");
                Assert.Contains("\"$2.99 / ", paywall);
                Assert.Contains("\"$5.99 / ", paywall);
                Assert.Contains("\"$29.99 / ", paywall);
                // The yearly price per month: 29.99 / 12 = 2.4992, shown as 2.50.
                Assert.Contains("($ 2.50 / ", paywall);
                run("tap " + Text("SubscribePageWeek"));
                string refused = run("tap BuyButton");
                Assert.Contains("== RemoveAdsPage", refused);
                Assert.DoesNotContain("[alert]", refused);
                // Restore shows the success title with an empty message here.
                Assert.Contains($"[alert] \"{Text("BuySuccessTitle")}\" \"\"", run("tap RestoreButton"));
                run("answer OK");
                Assert.Contains("== MainPage", run("tap CloseButton"));
                run("tap TabConditionsPage");
                // The day gate still opens the paywall, so no plan became active.
                Assert.Contains("== RemoveAdsPage", run("set DaySelector 1"));
            }
            finally
            {
                run("quit");
            }
        }

        [Fact]
        public void APaidPlanRunsItsTermAndOpensTheDayGate()
        {
            var billing = CrossInAppBilling.Current;
            // PaidStore accepts the purchase at its construction time.
            CrossInAppBilling.Current = new PaidStore();
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", "55.7558,37.6173");
            string device = AppSession.NewDeviceData();
            var run = AppSession.Start(device);
            try
            {
                run("tap CloseButton");
                run("tap TabSettingsPage");
                run("tap " + Text("RemoveAds"));
                run("tap " + Text("SubscribePageWeek"));
                Assert.Contains($"[alert] \"{Text("BuySuccessTitle")}\" \"{Text("BuySuccessMessage")}\"", run("tap BuyButton"));
                run("answer OK");
                // A weekly plan ends 7 days after the purchase; the 5-minute window allows for the
                // time the test takes.
                Assert.InRange(SubscriptionDateEnd(device), DateTime.UtcNow.AddDays(7).AddMinutes(-5), DateTime.UtcNow.AddDays(7));
                run("tap TabConditionsPage");
                run("wait 5");
                string day = run("set DaySelector 1");
                Assert.DoesNotContain("RemoveAdsPage", day);
                // Some day other than the first is bracketed, so the selection went through
                // instead of opening the paywall.
                Assert.Matches(@"#DaySelector [^\[]+ \| \[", day);
            }
            finally
            {
                run("quit");
                CrossInAppBilling.Current = billing;
                Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
            }
        }

        [Fact]
        public void AnOfferNotificationOpensThePaywallOverTheWelcomeOrTheFirstTab()
        {
            var run = AppSession.Start();
            try
            {
                // A notification without data changes nothing; an offer opens the paywall over the welcome too.
                Assert.DoesNotContain("[crash]", run("notify") + run("wait 1"));
                // The offer opens the paywall even over the welcome page.
                Assert.Contains("== RemoveAdsPage", run("notify offer=1") + run("wait 1"));
                // Closing the paywall returns to the welcome page it covered.
                Assert.Contains("== WelcomePage", run("tap CloseButton"));
                run("tap CloseButton");
                Assert.Contains("== RemoveAdsPage", run("notify offer=1") + run("wait 1"));
                // Closing the second paywall leaves the main page on the Conditions tab.
                Assert.Contains($"== MainPage > NavigationPage \"{Text("ConditionsText")}\"", run("tap CloseButton"));
            }
            finally
            {
                run("quit");
            }
        }

        [Fact]
        public void TheFeedbackShortcutMailsTheDeveloperAndLaunchesTwoToFiveAskForAReview()
        {
            string device = AppSession.NewDeviceData();
            var reviews = new List<bool>();
            // Six launches on the same device data, each recording whether a review was requested
            // at start.
            for (int launch = 1; launch <= 6; launch++)
            {
                var run = AppSession.Start(device);
                try
                {
                    string screen = run("screen");
                    reviews.Add(screen.Contains("[store review] review requested"));
                    // Only the first launch shows the welcome; every later one must open straight
                    // on the main page.
                    if (launch == 1)
                        run("tap CloseButton");
                    else
                        Assert.Contains("== MainPage", screen);
                    // The last launch checks that the feedback shortcut opens a mail with the
                    // expected subject.
                    if (launch == 6)
                        Assert.Contains("[email] support@droneapp.example Drone Forecast Feedback", run("shortcut app_wrong"));
                }
                finally
                {
                    run("quit");
                }
            }
            // Launches 2 to 5 request a review; the first and the sixth do not.
            Assert.Equal(new[] { false, true, true, true, true, false }, reviews);
        }

        // Rules, on PurchaseManager in the test process: a fresh device each time and its remembered
        // purchases (a static list kept between calls) cleared.
        static async Task OnDevice(IInAppBilling store, Func<Task> body)
        {
            var billing = CrossInAppBilling.Current;
            // Each call gets new device data, so the end dates asserted start from nothing.
            Environment.SetEnvironmentVariable("DEVICE_DATA", AppSession.NewDeviceData());
            // The static list would otherwise keep an earlier test's purchases.
            PurchaseManager._lastPurchases = null;
            CrossInAppBilling.Current = store;
            try
            {
                await body();
            }
            finally
            {
                CrossInAppBilling.Current = billing;
            }
        }

        [Fact]
        public async Task EachPlanRunsFromItsTransactionAndARefusedOneChangesNothing()
        {
            // A fixed Now gives each plan the same transaction time, so the expected ends are
            // exact.
            var store = new PaidStore { Now = new DateTime(2024, 1, 31, 0, 0, 0, DateTimeKind.Utc) };
            await OnDevice(store, async () =>
            {
                Assert.True(await PurchaseManager.BuyWeekSubsciption());
                // A week after the transaction.
                Assert.Equal(new DateTime(2024, 2, 7), PreferencesHelper.SubscriptionDateEnd);
                await PurchaseManager.BuyMonthSubsciption();
                // The month's end is counted from the same transaction, not from the week's end.
                Assert.Equal(new DateTime(2024, 3, 3), PreferencesHelper.SubscriptionDateEnd);
                await PurchaseManager.BuyYearSubsciption();
                Assert.Equal(new DateTime(2025, 2, 3), PreferencesHelper.SubscriptionDateEnd);
                await PurchaseManager.BuyLifetime();
                // Lifetime ends 500 years after the transaction.
                Assert.Equal(new DateTime(2524, 1, 31), PreferencesHelper.SubscriptionDateEnd);
            });
            // The default store refuses purchases.
            await OnDevice(new InAppBillingImplementation(), async () =>
            {
                Assert.False(await PurchaseManager.BuyYearSubsciption());
                // After a refused purchase, PurchaseManager reports no purchase.
                Assert.False(PurchaseManager.PurchaseExist);
            });
        }

        [Fact]
        public async Task RestoreTakesTheFirstRunningOfYearMonthWeekLifetime()
        {
            var now = DateTime.UtcNow;
            async Task<DateTime> Restore(params (string Id, int DaysAgo)[] owned)
            {
                // Restored purchases dated DaysAgo days before one shared now.
                var store = new PaidStore { Owned = owned.Select(p => new InAppBillingPurchase { ProductId = p.Id, TransactionDateUtc = now.AddDays(-p.DaysAgo), State = PurchaseState.Restored }).ToArray() };
                // The end is read inside OnDevice, while that device's preferences are current.
                DateTime end = default;
                await OnDevice(store, async () =>
                {
                    await PurchaseManager.RestoreAll();
                    end = PreferencesHelper.SubscriptionDateEnd;
                });
                return end;
            }

            // The yearly plan is taken even though the weekly one is more recent.
            Assert.Equal(now.AddDays(367), await Restore(("drone_weekly_android", 0), ("drone_yearly_android", 1)));
            // The yearly plan from 400 days ago has expired, so the running monthly plan is taken.
            Assert.Equal(now.AddDays(32), await Restore(("drone_yearly_android", 400), ("drone_monthly_android", 1)));
            // The weekly plan from 8 days ago has expired, so the lifetime plan sets the end 500
            // years after its transaction.
            Assert.Equal(now.AddDays(-10).AddYears(500), await Restore(("drone_weekly_android", 8), ("drone_forever", 10)));
            // With only an expired weekly plan, the end falls between the test's start and the
            // moment of the check.
            Assert.InRange(await Restore(("drone_weekly_android", 8)), now, DateTime.UtcNow);
        }
    }
}
