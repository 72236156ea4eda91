/*
 * Drives the settings tab through AppSession, where each command string returns the resulting
 * screen text. The tests check that unit pickers, the compass switch and style, the chosen drone
 * and the about buttons reach the other tabs and survive a restart. Device prepares shared process
 * state: device data, a Moscow location and a heading in environment variables, plus the welcome
 * flag in PreferencesHelper. Settings starts a session on that device and opens the tab. Passing
 * the same device string to a second Settings call is how persistence is checked, and Reset in
 * finally clears location and heading for later tests.
 */
using System;
using System.IO;
using DroneAssist.Helpers;
using Xunit;
using static DroneAssist.Common.Enums;

namespace DroneAssist.Tests
{
    public class SettingsTests
    {
        static string Text(string name) => AppSession.Text(name);

        // A device past the welcome, at Moscow, with the compass reading the given heading.
        static string Device(string heading = "0")
        {
            // The same device string goes to every later session, so its data carries settings
            // across quit and restart.
            string device = AppSession.NewDeviceData();
            Environment.SetEnvironmentVariable("DEVICE_DATA", device);
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", "55.7558,37.6173");
            Environment.SetEnvironmentVariable("DEVICE_HEADING", heading);
            // Set before any session starts so the app opens on the main tabs instead of the
            // welcome page.
            PreferencesHelper.IsWelcomeEnd = true;
            return device;
        }

        static Func<string, string> Settings(string device)
        {
            var run = AppSession.Start(device);
            run("wait 10");
            run("tap TabSettingsPage");
            return run;
        }

        static void Reset()
        {
            // DEVICE_DATA is left set because each test makes or sets fresh device data before
            // starting.
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
            Environment.SetEnvironmentVariable("DEVICE_HEADING", null);
        }

        [Fact]
        public void UnitsShowAtOnceOnTheOtherTabsAndAreKept()
        {
            try
            {
                string device = Device();
                var run = Settings(device);
                // Picker values are indexes (speed 2, the others 1); the unit names asserted below
                // show what each index selects.
                foreach (var picker in new[] { "SpeedPicker 2", "TemperaturePicker 1", "DistancePicker 1", "HeightPicker 1" })
                    run("set " + picker);
                string conditions = run("tap TabConditionsPage");
                run("tap TabWindPage");
                string wind = run("wait 5");
                run("quit");
                var next = Settings(device);
                string settings = next("screen");
                next("quit");

                Assert.Contains($"{Text("MetersPerSecond")}\"", conditions);
                Assert.Contains($"{Text("Fahrengeit")}\"", conditions);
                Assert.Contains($"{Text("MilesSettings")}\"", conditions);
                // The wind tab shows heights in feet after HeightPicker 1, while speed keeps the
                // MetersPerSecond text chosen by SpeedPicker 2.
                Assert.Contains("\"66 f.\"", wind);
                Assert.Contains($"{Text("MetersPerSecond")}\"", wind);
                // The settings page shows its own resource names, such as MeterPerSecondSettings
                // and FeetUnit, rather than the texts the other tabs display.
                foreach (var (picker, unit) in new[] { ("Speed", "MeterPerSecondSettings"), ("Temperature", "Fahrengeit"), ("Distance", "MilesSettings"), ("Height", "FeetUnit") })
                    Assert.Contains($"#{picker}Picker \"{Text(unit)}\"", settings);
            }
            finally
            {
                Reset();
            }
        }

        [Fact]
        public void CompassSwitchStyleAndSleepResumeTurnTheConditionsCompass()
        {
            try
            {
                var run = Settings(Device("90"));
                // With heading 90 the compass image is turned by the negative of the heading.
                Assert.Contains("#CompassImage Compass (turned -90°)", run("tap TabConditionsPage"));

                run("tap TabSettingsPage");
                // After this toggle, a sleep and resume with heading 45 must leave the compass at
                // -90, so the new heading is not applied.
                run("toggle CompassSwitch");
                Environment.SetEnvironmentVariable("DEVICE_HEADING", "45");
                run("sleep");
                run("resume");
                run("tap TabConditionsPage");
                Assert.Contains("#CompassImage Compass (turned -90°)", run("wait 2"));

                run("tap TabSettingsPage");
                run("toggle CompassSwitch");
                // Style 1 removes the compass image from the conditions tab entirely.
                run("set CompassStylePicker 1");
                Assert.DoesNotContain("#CompassImage", run("tap TabConditionsPage"));

                run("tap TabSettingsPage");
                run("set CompassStylePicker 0");
                run("sleep");
                // The heading changes while asleep, so the -30 turn can only come from a reading
                // taken on resume.
                Environment.SetEnvironmentVariable("DEVICE_HEADING", "30");
                run("resume");
                run("tap TabConditionsPage");
                string on = run("wait 2");
                run("quit");
                Assert.Contains("#CompassImage Compass (turned -30°)", on);
            }
            finally
            {
                Reset();
            }
        }

        [Fact]
        public void MyDroneIsChosenFromTheListOrTypedAndKept()
        {
            try
            {
                string device = Device();
                var run = Settings(device);
                string list = run("tap ChooseDroneButton");
                string chosen = run("tap DJI Air 3");
                run("tap ChooseDroneButton");
                // The manual entry prompt is a text dialog, and Cancel leaves the user on
                // ChooseDronePage.
                run("tap " + Text("ManualChooseDroneTitle"));
                Assert.Contains("> ChooseDronePage", run("answer Cancel"));
                run("tap " + Text("ManualChooseDroneTitle"));
                // An answer with no text still closes the prompt and stores an empty name.
                string empty = run("answer");
                run("tap ChooseDroneButton");
                run("tap " + Text("ManualChooseDroneTitle"));
                string typed = run("answer Hexa 6");
                run("quit");
                var next = Settings(device);
                string kept = next("screen");
                next("quit");

                Assert.Contains("- Label \"Autel EVO Lite+\"", list);
                string label = Text("SettingsUserDroneText");
                Assert.Contains($"\"{label}: DJI Air 3\"", chosen);
                // Typed names follow two spaces, unlike a name picked from the list, so an empty
                // name leaves two trailing spaces.
                Assert.Contains($"\"{label}:  \"", empty);
                Assert.Contains($"\"{label}:  Hexa 6\"", typed);
                Assert.Contains($"\"{label}:  Hexa 6\"", kept);
            }
            finally
            {
                Reset();
            }
        }

        [Fact]
        public void RateShareContactTelegramAndTermsEachOpenTheirOneThing()
        {
            try
            {
                var run = Settings(Device());
                // Each button is checked by the bracketed record of the platform action it starts:
                // store review, share sheet, email or browser.
                Assert.StartsWith("[store review] ", run("tap RateAppButton"));
                Assert.StartsWith($"[share] Drone Forecast {Consts.AppLink}", run("tap ShareAppButton"));
                Assert.StartsWith($"[email] {Consts.DeveloperMails[0]} Drone Forecast", run("tap ContactDeveloperButton"));
                Assert.StartsWith("[browser] https://t.me/", run("tap TelegramButton"));
                Assert.Contains("[action sheet]", run("tap TermsButton"));
                // The terms action sheet offers two captions, and answering with one opens its
                // localized link.
                Assert.StartsWith($"[browser] {Text("PrivacyPolicyLink")}", run("answer " + Text("PrivacyPolicy")));
                run("tap TermsButton");
                Assert.StartsWith($"[browser] {Text("TermsOfUseLink")}", run("answer " + Text("TermsOfuse")));
                run("tap TermsButton");
                // Cancel opens nothing and returns to a page, whose screen text starts with the
                // page header.
                Assert.StartsWith("== ", run("answer Cancel"));
                run("quit");
            }
            finally
            {
                Reset();
            }
        }

        [Fact]
        public void UnitNamesFollowTheSettingsAndFallBack()
        {
            Environment.SetEnvironmentVariable("DEVICE_DATA", AppSession.NewDeviceData());
            // Value 3 expects the same text as value 0, the KmPerHour fallback.
            var speeds = new[] { "KmPerHour", "MilePerHour", "MetersPerSecond", "KmPerHour" };
            for (int unit = 0; unit < speeds.Length; unit++)
            {
                PreferencesHelper.SpeedUnits = (SpeedUnits)unit;
                Assert.Equal(Text(speeds[unit]), GlobalStatic.SpeedUnitName);
            }
            // Height values 0 and 1 give fixed abbreviations, and value 2 falls back to the
            // localized MetersUnit text.
            var heights = new[] { "m.", "f.", Text("MetersUnit") };
            for (int unit = 0; unit < heights.Length; unit++)
            {
                PreferencesHelper.SelectedHeightUnits = (HeightUnits)unit;
                Assert.Equal(heights[unit], GlobalStatic.HeightUnitName);
            }
        }
    }
}
