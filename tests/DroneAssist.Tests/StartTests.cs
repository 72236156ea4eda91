/*
 * Checks that a first launch on new device data shows the welcome page, and that a second session
 * on the same data, once the welcome is closed, opens the main page with five tabs.
 */
using System.Linq;
using Xunit;

namespace DroneAssist.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstLaunchShowsTheWelcomeAndOnceClosedTheFiveTabs()
        {
            string device = AppSession.NewDeviceData();
            var first = AppSession.Start(device);
            Assert.Contains("== WelcomePage", first("screen"));
            first("tap CloseButton");
            first("quit");

            var next = AppSession.Start(device);
            string screen = next("screen");
            next("quit");
            Assert.Contains("== MainPage", screen);
            Assert.Equal(5, screen.Split('\n').Single(line => line.StartsWith("tabs: ")).Split(" | ").Length);
        }
    }
}
