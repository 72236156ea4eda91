/*
 * Drives the app through AppSession's text commands to check the Conditions tab. Each UI test sets
 * the device location and permission through environment variables, starts a session and closes
 * the welcome page if it is shown. It then hands the loaded screen dump to a lambda that taps,
 * sets controls and asserts on the screen text each command returns. Expected values come from
 * resource strings via Text, from numbers parsed off labels, and from AppSession.WebAnswer replies
 * to the same requests the app makes. Two tests skip the UI and call SpaceWeatherService and Utils
 * directly.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DroneAssist.Common;
using DroneAssist.Helpers;
using DroneAssist.Services;
using Plugin.InAppBilling;
using Xunit;
using static System.FormattableString;

namespace DroneAssist.Tests
{
    public class ConditionsTests
    {
        /// <summary>
        /// The label check in the first test expects these coordinates shown back with a space
        /// after the comma.
        /// </summary>
        const string Moscow = "55.7558,37.6173";
        /// <summary>
        /// The full display name a London search result carries; it is used both to tap the result
        /// and to find the label afterwards.
        /// </summary>
        const string London = "London, City of London, Greater London, United Kingdom";
        /// <summary>
        /// Localised resource text, so assertions follow the app's own strings rather than
        /// hard-coded words.
        /// </summary>
        static string Text(string name) => AppSession.Text(name);

        // The number a label shows after "<resource text>: ".
        static double Number(string screen, string name) =>
            double.Parse(Regex.Matches(screen, $"Label (?:#\\w+ )?\"{Regex.Escape(Text(name))}: (-?[\\d.]+)").Last().Groups[1].Value, CultureInfo.InvariantCulture);


        // The Conditions tab at the phone's location once loaded (the welcome closed on a first run).
        static void OnConditions(string location, Action<Func<string, string>, string> job, string permission = null, string device = null)
        {
            // The session reads the location from this variable, so it must be set before
            // AppSession.Start.
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", location);
            // A null permission clears the variable; the "denied" test passes a value here
            // instead.
            Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", permission);
            var run = AppSession.Start(device);
            try
            {
                // Only a first run on fresh device data shows the welcome page, so it is closed
                // only when the screen dump shows it.
                if (run("screen").Contains("== WelcomePage"))
                    run("tap CloseButton");
                // The job gets the run function plus the screen after a 10-unit wait, so its first
                // assertions see loaded conditions.
                job(run, run("wait 10"));
            }
            finally
            {
                // The session is quit and the variables cleared even when an assertion throws, so
                // the next test starts without this test's location.
                run("quit");
                Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
                Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", null);
            }
        }

        [Fact]
        public void CurrentConditionsHereInTheUnitsOfTheSettings() => OnConditions(Moscow, (run, screen) =>
        {
            // The place label shows the device coordinates when no other place has been chosen.
            Assert.Contains("Label \"55.7558, 37.6173\"", screen);
            // A satellite count starting 1–9 means at least one satellite was computed for Moscow.
            Assert.Matches($"{Text("SatelliteTitle")}: [1-9]", screen);
            // No alert button appears for Moscow; the New York test below relies on one.
            Assert.DoesNotContain("#AlertButton", screen);
            double celsius = Number(screen, "TemperatureText"), kmPerHour = Number(screen, "WindText"), km = Number(screen, "VisibilityText");
            // Wind is shown in km/h by default; Invariant formats the number with a decimal point
            // to match the screen.
            Assert.Contains(Invariant($"{kmPerHour} {Text("KmPerHour")}"), screen);

            run("tap TabSettingsPage");
            // The picker indices are chosen by position; the assertions below show that 2, 1 and 1
            // pick m/s, Fahrenheit and miles.
            run("set SpeedPicker 2");
            run("set TemperaturePicker 1");
            run("set DistancePicker 1");
            screen = run("tap TabConditionsPage");
            // The km/h value is converted to m/s and rounded to one decimal, for example 36 km/h
            // gives 36 * 1000 / 3600 = 10.
            Assert.Contains(Invariant($"{Math.Round(kmPerHour * 1000 / 3600, 1)} {Text("MetersPerSecond")}"), screen);
            // Kilometres times 0.62137 rounded to one decimal, for example 10 km gives 6.2.
            Assert.Contains(Invariant($"{Math.Round(km * 0.62137, 1)} {Text("MilesSettings")}"), screen);
            // The tolerance is 0.2 because the Celsius value read earlier is itself rounded. For
            // example, 20 °C gives 20 * 9 / 5 + 32 = 68.
            Assert.Equal(celsius * 9 / 5 + 32, Number(screen, "TemperatureText"), 0.2);
            Assert.Contains(Text("Fahrengeit"), screen);
        });

        [Fact]
        public void WithoutLocationPermissionTheTabAsksForIt() =>
            OnConditions(Moscow, (run, screen) => Assert.Contains(Text("NoGeolocationPermission"), screen), "denied");

        [Fact]
        public void BrowseByHourAndByDayOnceSubscribed()
        {
            var billing = CrossInAppBilling.Current;
            // Owned holds a yearly purchase so that the restore tapped later finds a running plan.
            CrossInAppBilling.Current = new PaidStore { Owned = new[] { new InAppBillingPurchase { ProductId = "drone_yearly_android", TransactionIdentifier = "t1", TransactionDateUtc = DateTime.UtcNow, State = PurchaseState.Purchased } } };
            try
            {
                OnConditions(Moscow, (run, screen) =>
                {
                    // "Now", then the next four days by the calendar, across the week's end.
                    var names = new[] { "SundayText", "MonText", "TueText", "WedText", "ThuText", "FriText", "SatText" };
                    // DayOfWeek counts from Sunday as 0, matching the order of names. If today is
                    // Friday (5), i = 1..4 gives Saturday, Sunday, Monday, Tuesday.
                    var days = Enumerable.Range(1, 4).Select(i => Text(names[(int)DateTime.Now.AddDays(i).DayOfWeek]));
                    // The selector lists "Now" selected in brackets, then the next four day names
                    // separated by " | ".
                    Assert.Contains($"#DaySelector [{Text("NowText")}] | {string.Join(" | ", days)}", screen);

                    // The Kp index of the space-weather answer for that day and hour.
                    var kp = AppSession.WebAnswer("https://dronedata.example:8890/api/SpaceWeather?latitude=55.7558&longitude=37.6173&altitude=1&elevationRadius=0", post: true).GetProperty("kpIndex");
                    // The slider position is the hour, so 3 shows 03:00.
                    screen = run("set HourSlider 3");
                    Assert.Contains("Label \"03:00\"", screen);
                    // kpIndex is indexed by day, then hour: [0][3] is today at 03:00.
                    Assert.Equal(kp[0][3].GetProperty("kpIndex").GetDouble(), Number(screen, "KPIndex"));
                    // Before the restore, choosing another day opens the paywall instead of
                    // changing the day.
                    Assert.Contains("== RemoveAdsPage", run("set DaySelector 1"));
                    run("tap RestoreButton");
                    run("answer OK");
                    run("tap CloseButton");
                    // After the restore, the same selection succeeds and brackets the first of the
                    // four days.
                    screen = run("set DaySelector 1");
                    Assert.Contains($"| [{days.First()}] |", screen);
                    // The second day of kpIndex at the same hour, since the slider stays at 3.
                    Assert.Equal(kp[1][3].GetProperty("kpIndex").GetDouble(), Number(screen, "KPIndex"));
                });
            }
            finally
            {
                CrossInAppBilling.Current = billing;
            }
        }

        [Fact]
        public void RefreshKeepsTheChosenPlaceAndMyLocationGoesBack() => OnConditions(Moscow, (run, screen) =>
        {
            run("tap SearchButton");
            run("type PlaceSearchEntry Tokyo");
            // Takes the full name of the first list label starting with "Tokyo", so the tap and
            // the later label check use the exact text.
            string tokyo = Regex.Match(run("wait 5"), "- Label \"(Tokyo[^\"]*)\"").Groups[1].Value;
            run("tap " + tokyo);
            run("wait 10");
            // An hour 12 ahead of now, wrapped to 0–23, so it differs from the current hour. For
            // example, 15 gives 3.
            int hour = (DateTime.Now.Hour + 12) % 24;
            run($"set HourSlider {hour}");
            run("tap RefreshButton");
            screen = run("wait 10");
            Assert.Contains($"Label \"{tokyo}\"", screen);
            // The trailing space keeps, say, hour 1 from matching a slider at 13; refresh must not
            // keep the chosen hour.
            Assert.DoesNotContain($"#HourSlider {hour} ", screen);
            run("tap MyLocationButton");
            // My location returns the label to the device coordinates.
            Assert.Contains("Label \"55.7558, 37.6173\"", run("wait 10"));
        });

        [Fact]
        public void AnotherPlaceShowsHereAndOnTheWindTabAndFavouritesStay()
        {
            // One device data directory is shared by both sessions, so what the first run saves is
            // seen by the second.
            string device = AppSession.NewDeviceData();
            OnConditions(Moscow, (run, screen) =>
            {
                run("tap TabWindPage");
                string windHere = run("wait 10");
                run("tap TabConditionsPage");
                run("tap SearchButton");
                run("type PlaceSearchEntry London");
                run("wait 5");
                // This glyph is tapped on the result list before London is chosen; the second
                // session then expects London listed as soon as search opens.
                run("tap \uF005");
                run("tap " + London);
                Assert.Contains($"Label \"{London}\"", run("wait 10"));
                run("tap TabWindPage");
                // The wind tab must change after London is chosen, which shows the chosen place
                // reaches that tab too.
                Assert.NotEqual(windHere, run("wait 10"));
            }, device: device);
            // A new session on the same device data: London is listed without typing a search.
            OnConditions(Moscow, (run, screen) => Assert.Contains($"- Label \"{London}\"", run("tap SearchButton")), device: device);
        }

        /// <summary>
        /// New York's location is used because its alert answer carries a wind advisory.
        /// </summary>
        [Fact]
        public void AlertsOpenFromTheTabAndShowTheirDetails() => OnConditions("40.7128,-74.006", (run, screen) =>
        {
            Assert.Contains($"{Text("AlertEvent")}: Wind Advisory", run("tap AlertButton"));
            // The alert list entry is tapped by its full title.
            screen = run("tap Wind Advisory issued for New York City");
            Assert.Contains("> AlertDetailsPage", screen);
            Assert.Contains(Text("AlertInstruction"), screen);
            // The details show an instruction but no note section.
            Assert.DoesNotContain(Text("AlertNote"), screen);
        });

        [Fact]
        public void SatelliteSettingsChangeTheCountOnReturn() => OnConditions(Moscow, (run, screen) =>
        {
            // The first count is taken before any satellite setting changes.
            double gps = Number(screen, "SatelliteTitle");
            run("tap Satellites");
            run("toggle Glonass");
            run("back");
            // Enabling Glonass must raise the count once the tab is back in view.
            double withGlonass = Number(run("wait 5"), "SatelliteTitle");
            run("tap Satellites");
            run("set MaskSlider 50");
            run("back");
            // A mask angle of 50 must cut the count below the Glonass total; all three comparisons
            // sit in one assertion.
            Assert.True(gps > 0 && withGlonass > gps && Number(run("wait 5"), "SatelliteTitle") < withGlonass);
        });

        [Fact]
        public void SpaceWeatherIsAskedInPointDecimalsWhateverTheCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // German culture writes decimals with a comma, so any culture-dependent formatting of
            // the coordinates would change the request.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The last argument is the elevation radius, matching elevationRadius=10 in the
                // request below.
                var data = SpaceWeatherService.GetSpaceForecastDataAsync(55.7558, 37.6173, 1, 10).Result;
                var answer = AppSession.WebAnswer("https://dronedata.example:8890/api/SpaceWeather?latitude=55.7558&longitude=37.6173&altitude=1&elevationRadius=10", post: true);
                // Equal values show that the service got the same answer as the request written
                // with decimal points.
                Assert.Equal(answer.GetProperty("gpsCount").GetInt32(), data.GpsCount);
                Assert.Equal(answer.GetProperty("kpIndex").GetArrayLength(), data.KpIndex?.Count);
            }
            finally
            {
                // The culture is restored even on failure so later tests in the process are not
                // affected.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WindMapOpensAtMyLocation() => OnConditions(Moscow, (run, screen) =>
        {
            run("tap WindMapButton");
            // The wind map page is read as markup and must carry the device coordinates as data
            // attributes.
            Assert.Contains("data-lat=\"55.7558\" data-lon=\"37.6173\"", run("wait 3"));
        });

        [Fact]
        public void WindSpeedFromKmPerHourFollowsTheSpeedUnit()
        {
            // A fresh preferences store, so the unit set next does not leak into other device
            // data.
            Environment.SetEnvironmentVariable("DEVICE_DATA", AppSession.NewDeviceData());
            PreferencesHelper.SpeedUnits = Enums.SpeedUnits.KmInHours;
            // With km/h chosen, the speed comes back unchanged: 36 stays 36.
            Assert.Equal(36, Utils.WindSpeedFromKmPerHour(36));
            // A missing speed gives 0.
            Assert.Equal(0, Utils.WindSpeedFromKmPerHour(null));
        }
    }
}
