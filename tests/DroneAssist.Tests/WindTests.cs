/*
 * Tests the wind tab with a fixed Moscow location, an east heading and a replaced billing store,
 * covering paid and free hour ranges, units, compass turns and the no-location path. OnWind sets
 * the environment and billing, starts a fresh session, closes the welcome and opens the tab. It
 * hands the job the first screen and the hour read just before loading, and its finally quits and
 * restores everything even when an assertion fails. Buy completes a week's subscription from
 * whichever paywall a command opens, and Reload leaves and re-enters the tab so the purchase takes
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Plugin.InAppBilling;
using Xunit;

namespace DroneAssist.Tests
{
    public class WindTests
    {
        static string Text(string name) => AppSession.Text(name);


        // The wind tab in Moscow with the phone heading east and a store where buying goes through;
        // the job gets the tab's first screen (unpaid) and the hour it was loaded at.
        static void OnWind(Action<Func<string, string>, string, int> job, string permission = null)
        {
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", "55.7558,37.6173");
            Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", permission);
            Environment.SetEnvironmentVariable("DEVICE_HEADING", "90");
            // The current billing instance is kept so the finally block can put it back for other
            // tests.
            var billing = CrossInAppBilling.Current;
            CrossInAppBilling.Current = new PaidStore();
            var run = AppSession.Start();
            try
            {
                run("tap CloseButton");
                // Read before the tab loads, so AssertHours can accept either this hour or the one
                // after loading if the clock turns over.
                int hour = DateTime.Now.Hour;
                run("tap TabWindPage");
                string screen = run("wait 10");
                job(run, screen, hour);
            }
            finally
            {
                run("quit");
                CrossInAppBilling.Current = billing;
                foreach (var name in new[] { "DEVICE_LOCATION", "DEVICE_LOCATION_PERMISSION", "DEVICE_HEADING" })
                    Environment.SetEnvironmentVariable(name, null);
            }
        }

        // Buys a week on the paywall the command opens; the paywall closes.
        static void Buy(Func<string, string> run, string command)
        {
            Assert.Contains("== RemoveAdsPage", run(command));
            run("tap " + Text("SubscribePageWeek"));
            run("tap BuyButton");
            run("wait 3");
            run("answer OK");
        }

        // Leaving the tab and coming back loads the wind again (with the subscription bought since).
        static string Reload(Func<string, string> run)
        {
            run("tap TabConditionsPage");
            run("tap TabWindPage");
            return run("wait 10");
        }

        /// <summary>
        /// Matches only whole lines of the form Label "HH:00" and joins the hours with spaces;
        /// AssertHours builds the expected string for both readings of now, e.g. span (now, 24) at
        /// 21 gives "21 22 23".
        /// </summary>
        static string Hours(string screen) =>
            string.Join(" ", Regex.Matches(screen, @"^  - Label ""(\d\d):00""$", RegexOptions.Multiline).Select(m => m.Groups[1].Value));

        // The hours from..to (exclusive) where "now" is the hour read before or after the load.
        static void AssertHours(string screen, int hourBefore, Func<int, (int From, int To)> span) =>
            Assert.Contains(Hours(screen), new[] { hourBefore, DateTime.Now.Hour }
                .Select(now => string.Join(" ", Enumerable.Range(span(now).From, span(now).To - span(now).From).Select(h => h.ToString("00")))));

        static int Count(string screen, string pattern) => Regex.Matches(screen, pattern).Count;

        /// <summary>
        /// Takes the first number labelled with the unit's text, parsed with the invariant culture
        /// because the labels use a dot.
        /// </summary>
        static double FirstSpeed(string screen, string unit) =>
            double.Parse(Regex.Match(screen, $@"Label ""([\d.]+) {Text(unit)}""").Groups[1].Value, CultureInfo.InvariantCulture);

        [Fact]
        public void EachHourShowsTheWindAtFourHeightsInTheChosenUnitsTurnedByTheCompassHereOrAtTheChosenPlace()
        {
            OnWind((run, _, _) =>
            {
                Buy(run, "tap " + Text("BuyButton"));
                int hour = DateTime.Now.Hour;
                string kmh = Reload(run);
                // The 10 m column shows the wind speed at 10 m of the hourly answer (not the gusts), at the first hour shown.
                var answer = AppSession.WebAnswer("https://api.open-meteo.com/v1/forecast?latitude=55.7558&longitude=37.6173&hourly=windspeed_10m&timeformat=unixtime&forecast_days=7").GetProperty("hourly");
                double AtFirstHour(string screen)
                {
                    // The first shown hour becomes today's local time in Unix seconds, which
                    // locates its index in the hourly times.
                    long firstHour = new DateTimeOffset(DateTime.Today.AddHours(int.Parse(Hours(screen).Split(' ')[0]))).ToUnixTimeSeconds();
                    int at = answer.GetProperty("time").EnumerateArray().ToList().FindIndex(time => time.GetInt64() == firstHour);
                    return answer.GetProperty("windspeed_10m")[at].GetDouble();
                }
                // Open-Meteo returns km/h by default, so the km/h column must equal the raw value.
                Assert.Equal(AtFirstHour(kmh), FirstSpeed(kmh, "KmPerHour"));
                run("tap TabSettingsPage");
                run("set SpeedPicker 1");
                run("set HeightPicker 1");
                string moscow = run("tap TabWindPage");
                Assert.DoesNotContain($"Button \"{Text("BuyButton")}\"", moscow);
                Assert.Contains("Label \"591 f.\"", moscow);
                AssertHours(moscow, hour, now => (now, 24));
                // There are four heights per hour, so each count below must be four times the
                // number of hours shown.
                int cells = 4 * Hours(moscow).Split(' ').Length;
                Assert.Equal(cells, Count(moscow, $@"Label ""[\d.]+ {Text("MilePerHour")}"""));
                // 0.62137 converts km/h to mph, and the display rounds to one decimal, e.g. 10
                // km/h shows as 6.2.
                Assert.Equal(Math.Round(AtFirstHour(moscow) * 0.62137, 1), FirstSpeed(moscow, "MilePerHour"));
                Assert.Equal(cells, Count(moscow, @"Image #CompassImage Compass \(turned -90°\)"));
                // Accepts turns from -90° to -449°, a 360-degree span that starts at the 90
                // heading.
                Assert.Equal(cells, Count(moscow, @"Image #DirectionImage ArrowUp \(turned -(9\d|[1-3]\d\d|4[0-4]\d)°\)"));

                run("tap TabConditionsPage");
                run("tap SearchButton");
                run("type PlaceSearchEntry London");
                run("wait 5");
                run("tap London");
                run("wait 5");
                hour = DateTime.Now.Hour;
                run("tap TabWindPage");
                string london = run("wait 10");
                AssertHours(london, hour, now => (now, 24));
                // Comparing from the list onward shows that the London forecast replaced the
                // Moscow one.
                Assert.NotEqual(moscow.Substring(moscow.IndexOf("CollectionView")), london.Substring(london.IndexOf("CollectionView")));
            });
        }

        [Fact]
        public void FreeUsersSeeThePastHoursOfTodayOnlyAndADayChangeOpensThePaywallSubscribersSeeEachDayFromNow()
        {
            OnWind((run, free, hour) =>
            {
                // Unpaid, today shows only the hours before now, e.g. at 3 o'clock "00 01 02".
                AssertHours(free, hour, now => (0, now));
                // Picking the second day segment opens the paywall for free users.
                Buy(run, "set SegmentedControl 1");
                hour = DateTime.Now.Hour;
                string paid = Reload(run);
                Assert.Contains("SegmentedControl [", paid);
                AssertHours(paid, hour, now => (now, 24));

                string tomorrow = run("set SegmentedControl 1");
                Assert.DoesNotContain("RemoveAdsPage", tomorrow);
                // The selection brackets must sit on a later segment than the first.
                Assert.Matches(@"SegmentedControl [^\[]+ \| \[", tomorrow);
                // Any other day shows all 24 hours from 00.
                AssertHours(tomorrow, hour, now => (0, 24));
            });
        }

        [Fact]
        public void WithoutLocationTheTabOffersSettingsWhoseUnitsShowOnReturnAndRefreshLoadsOnceAllowed()
        {
            OnWind((run, screen, _) =>
            {
                // Location permission is denied here, so the tab shows the message instead of
                // hours.
                Assert.Contains(Text("NoGeolocationPermissionMessage"), screen);
                run("tap " + Text("OpenAppSettingsText"));
                run("set SpeedPicker 2");
                run("set HeightPicker 1");
                Buy(run, "tap " + Text("RemoveAds"));
                // Back returns to the wind tab, which already shows heights in the newly chosen
                // feet.
                Assert.Contains("Label \"591 f.\"", run("back"));

                // Clearing the variable allows location again, and the refresh then loads the wind
                // with speeds in the picked unit.
                Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", null);
                run("tap " + Text("RefreshButton"));
                string refreshed = run("wait 10");
                Assert.DoesNotContain(Text("NoGeolocationPermissionMessage"), refreshed);
                Assert.Contains($" {Text("MetersPerSecond")}\"", refreshed);
            }, permission: "denied");
        }
    }
}
