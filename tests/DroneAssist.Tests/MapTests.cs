using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DroneAssist.Common;
using DroneAssist.ViewModels;
using Xamarin.Forms.GoogleMaps;
using Xunit;
using MyPlaceInfo = DroneAssist.Models.MyPlaceModel.PlaceInfo;

namespace DroneAssist.Tests
{
    public class MapTests
    {
        const string Moscow = "55.7558,37.6173";
        const string MoscowRegion = "region 55.66597,37.45766 .. 55.84563,37.77694";
        static string Text(string name) => AppSession.Text(name);

        // The map tab of the app at that device location (null: location services off), then the job.
        static void OnMap(Action<Func<string, string>> job, string location = Moscow, string device = null, string permission = null)
        {
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", location);
            Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", permission);
            var run = AppSession.Start(device);
            try
            {
                if (run("screen").Contains("== WelcomePage"))
                    run("tap CloseButton");
                run("tap " + Text("MapText"));
                run("wait 10");
                job(run);
            }
            finally
            {
                run("quit");
                Environment.SetEnvironmentVariable("DEVICE_LOCATION", null);
                Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", null);
            }
        }

        static string Source(Func<string, string> run, string source)
        {
            run("tap \uF078");
            run("answer " + source);
            return run("wait 10");
        }

        [Fact]
        public void DjiZonesAroundTheCameraAreDrawnInTheirColoursAndPanningLoadsMore()
        {
            OnMap(run =>
            {
                string screen = run("screen");
                Assert.Contains(MoscowRegion, screen);
                // DJI polygon points are [lng, lat]: the Kremlin starts at 55.756 N, 37.608 E.
                Assert.Contains("5 points from 55.756,37.608 fill #4CDE4329 stroke #FFDE4329 (tap)", screen);
                Assert.Contains("circle 55.749,37.54 radius 1000 m fill #4CFFCC00 stroke #FFFFCC00", screen);
                run("map 40.7128 -74.006 30");
                Assert.Contains("circle 40.7769,-73.874 radius 5000 m fill #4C1088F2 stroke #FF1088F2", run("wait 10"));
            });
        }

        [Fact]
        public void OwnNoFlyDataShowsPlacesOfTheRegionAndItsZoneThenDjiAgain()
        {
            OnMap(run =>
            {
                string own = Source(run, MapViewModel.DroneAssistNFZ);
                Assert.Contains("pin \"Red Square\" 55.7539,37.6208", own);
                Assert.DoesNotContain("Sheremetyevo", own);
                Assert.Contains("polygon 1: 4 points from 55.756,37.608 fill #33FF0000 stroke #FFFF0000", own);
                Assert.DoesNotContain("polygon 2", own);
                string dji = Source(run, MapViewModel.DJINFZ);
                Assert.DoesNotContain("pin ", dji);
                Assert.Contains("polygon 2: 5 points from 55.756,37.608", dji);
            });
        }

        [Fact]
        public void FilterSwitchesHidePinsAndZonesAndAreKeptAcrossRuns()
        {
            string device = AppSession.NewDeviceData();
            OnMap(run =>
            {
                Source(run, MapViewModel.DroneAssistNFZ);
                run("tap \uF0B0");
                run("toggle " + Text("HelipadText"));
                run("toggle " + Text("RestrictedZoneText"));
                string map = run("tap \uF057");
                Assert.DoesNotContain("Moscow City Helipad", map);
                Assert.DoesNotContain("polygon", map);
            }, device: device);
            OnMap(run =>
            {
                string map = Source(run, MapViewModel.DroneAssistNFZ);
                Assert.Contains("Red Square", map);
                Assert.DoesNotContain("Moscow City Helipad", map);
                Assert.DoesNotContain("polygon", map);
            }, device: device);
        }

        [Fact]
        public void MapTypeIsPickedFromTheActionSheet()
        {
            OnMap(run =>
            {
                foreach (var type in new[] { "Satellite", "Hybrid", "Terrain", "Street" })
                {
                    run("tap \uF5FD");
                    Assert.Contains($"Map #WeatherMap {type.ToLowerInvariant()},", run("answer " + Text("MapType" + type)));
                }
            });
        }

        [Fact]
        public void TappingADjiPolygonOpensItsDetailsWithPhoneAndWebLinks()
        {
            OnMap(run =>
            {
                string kremlin = run("tap polygon 2");
                Assert.Contains("Label \"Moscow Kremlin\"", kremlin);
                Assert.DoesNotContain(Text("AreaDetailsPhone") + ":", kremlin);
                Assert.StartsWith("[browser] https://kremlin.example", run("tap Url: https://kremlin.example"));
                run("tap ModalityOverlay");
                run("map 40.7128 -74.006 30");
                run("wait 10");
                Assert.Contains("IATA: JFK", run("tap polygon 3"));
                Assert.StartsWith("[dialer] +1 718 555 0142", run("tap " + Text("AreaDetailsPhone")));
            });
        }

        [Fact]
        public void TheDjiLegendOpensInTheSheet()
        {
            OnMap(run =>
            {
                string legend = run("tap \uF129");
                Assert.Contains("Label \"DJI No-fly zone Legend\"", legend);
                Assert.Contains(Text("RecommendedZonesDescription"), legend);
                Assert.DoesNotContain("DJI No-fly zone Legend", run("tap ModalityOverlay"));
            });
        }

        [Fact]
        public void SearchedPlaceMovesTheCamera()
        {
            OnMap(run =>
            {
                run("tap \uF002");
                run("type PlaceSearchEntry London");
                run("wait 10");
                run("tap London");
                string map = run("wait 10");
                Assert.Contains("region 51.41757,-0.27213 .. 51.59723,0.01653", map);
                Assert.Contains("circle 51.47,-0.4543", map);
            });
        }

        [Fact]
        public void MyPositionWithoutLocationOrPermission()
        {
            // Location services off: the app takes 0,0 and loads the zones there.
            OnMap(run => Assert.Contains("region -0.08983,-0.08983 .. 0.08983,0.08983", run("screen")), location: null);
            // Permission denied: the camera stays where the map started, nothing is loaded.
            OnMap(run =>
            {
                string screen = run("screen");
                Assert.Contains("region 41.715,12.315 .. 42.065,12.665", screen);
                Assert.DoesNotContain("polygon", screen);
            }, permission: "denied");
        }

        [Fact]
        public void RegionContainsOnlyPositionsStrictlyInside()
        {
            // Corners given as the map gives them, or swapped: the bounds are the same.
            foreach (var region in new[]
            {
                new MapRegion(new Position(10, 20), new Position(10, 30), new Position(20, 20), new Position(20, 30)),
                new MapRegion(new Position(20, 30), new Position(20, 20), new Position(10, 30), new Position(10, 20))
            })
            {
                Assert.True(PositionHelper.RegionContainPosition(region, 15, 25));
                Assert.False(PositionHelper.RegionContainPosition(region, 25, 25));
                Assert.False(PositionHelper.RegionContainPosition(region, 15, 35));
                Assert.False(PositionHelper.RegionContainPosition(region, 10, 25));
            }
            Assert.False(PositionHelper.RegionContainPosition(null, 15, 25));
        }

        [Fact]
        public void OwnPlacesAreTakenFromTheVisibleRegionAtMostTwoHundred()
        {
            Environment.SetEnvironmentVariable("DEVICE_DATA", AppSession.NewDeviceData());
            // A new map shows 41.715..42.065 N, 12.315..12.665 E.
            var places = new[] { new MyPlaceInfo { Name = "outside", Lat = 45, Lon = 12.5, PlaceType = new Models.MyPlaceModel.PlaceType { Id = 1 } } }
                .Concat(Enumerable.Range(0, 250).Select(i => new MyPlaceInfo { Name = "inside", Lat = 41.9, Lon = 12.5, PlaceType = new Models.MyPlaceModel.PlaceType { Id = 1 } }))
                .ToList();
            var vm = new MapViewModel(new Map());
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(MapViewModel).GetField("_droneAssistData", Private).SetValue(vm, places);
            typeof(MapViewModel).GetMethod("GetPlaceMarkStreams", Private).Invoke(vm, null);
            typeof(MapViewModel).GetMethod("DroneAssistNfzRender", Private).Invoke(vm, null);
            Assert.Equal(200, vm.Locations.Count);
            Assert.All(vm.Locations, pin => Assert.Equal("inside", pin.Label));
        }
    }
}
