/*
 * Checks the Map tab through AppSession commands. OnMap starts a session at a location, opens the
 * tab and waits for the first load; the tests then switch the zone source, filters and map type,
 * pan the camera and tap shapes. The screen text is compared with shapes rebuilt from the same web
 * answers the app receives: DjiShape builds the DJI areas, and the app's own zones are decoded
 * with Polyliner from the nfz list. Two tests skip the UI: one checks
 * PositionHelper.RegionContainPosition, the other drives MapViewModel's private loading steps by
 * reflection.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using DroneAssist.Common;
using DroneAssist.ViewModels;
using PolylinerNet;
using Xamarin.Forms.GoogleMaps;
using Xunit;
using MyPlaceInfo = DroneAssist.Models.MyPlaceModel.PlaceInfo;

namespace DroneAssist.Tests
{
    public class MapTests
    {
        const string Moscow = "55.7558,37.6173";
        /// <summary>
        /// The visible region around Moscow: half a span of 0.08983 degrees of latitude on each
        /// side, so (55.66597 + 55.84563) / 2 = 55.7558 is the centre.
        /// </summary>
        const string MoscowRegion = "region 55.66597,37.45766 .. 55.84563,37.77694";
        static string Text(string name) => AppSession.Text(name);

        // The map tab of the app at that device location (null: location services off), then the job.
        static void OnMap(Action<Func<string, string>> job, string location = Moscow, string device = null, string permission = null)
        {
            // A null location clears the variable; MyPositionWithoutLocationOrPermission uses that
            // for location services off.
            Environment.SetEnvironmentVariable("DEVICE_LOCATION", location);
            Environment.SetEnvironmentVariable("DEVICE_LOCATION_PERMISSION", permission);
            var run = AppSession.Start(device);
            try
            {
                if (run("screen").Contains("== WelcomePage"))
                    run("tap CloseButton");
                // The tab is tapped by its localised title, then the wait lets the first zones
                // load before the job runs.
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

        /// <summary>
        /// Opens the source picker with that glyph, answers it with the source name, and returns
        /// the screen after the zones reload.
        /// </summary>
        static string Source(Func<string, string> run, string source)
        {
            run("tap \uF078");
            run("answer " + source);
            return run("wait 10");
        }

        // How the map draws the DJI area of that name in the answer to the app's request around lat,lon: its
        // polygon ([lng, lat] points) or its circle, in the area's colour.
        static string DjiShape(double lat, double lon, string name)
        {
            // Requests the same DJI query around lon and lat that the app makes, then picks the
            // one area whose name matches; Single throws if none or several match.
            var area = AppSession.WebAnswer(FormattableString.Invariant($"https://www-api.dji.com/ru/api/geo/areas?lng={lon}&lat={lat}&search_radius=100000&drone=phantom-4-pro&level=1,2,3,4,5,6,7&zones_mode=total"))
                .GetProperty("areas").EnumerateArray().Single(a => a.GetProperty("name").GetString() == name).GetProperty("sub_areas")[0];
            // The colour comes as "#RRGGBB"; the hash is dropped so alpha bytes can be put in
            // front.
            string colour = area.GetProperty("color").GetString().TrimStart('#');
            // The points are [lng, lat] pairs, so index 1 is the latitude for Position. An area
            // without a polygon array is drawn as a circle from its centre and radius.
            string shape = area.TryGetProperty("polygon_points", out var polygons) && polygons.ValueKind == JsonValueKind.Array
                ? $"{polygons[0].GetArrayLength()} points from {new Position(polygons[0][0][1].GetDouble(), polygons[0][0][0].GetDouble())}"
                : $"circle {new Position(area.GetProperty("lat").GetDouble(), area.GetProperty("lng").GetDouble())} radius {area.GetProperty("radius").GetDouble():0} m";
            // The fill uses alpha 0x4C (76 of 255) and the stroke is opaque, both in the area's
            // colour.
            return $"{shape} fill #4C{colour} stroke #FF{colour}";
        }

        [Fact]
        public void DjiZonesAroundTheCameraAreDrawnInTheirColoursAndPanningLoadsMore()
        {
            OnMap(run =>
            {
                string screen = run("screen");
                Assert.Contains(MoscowRegion, screen);
                // "(tap)" marks the shape the screen lists as tappable; the helipad shape is
                // checked without it.
                Assert.Contains(DjiShape(55.7558, 37.6173, "Moscow Kremlin") + " (tap)", screen);
                Assert.Contains(DjiShape(55.7558, 37.6173, "Moscow City Helipad"), screen);
                // Moves the camera to New York at zoom 30; after the wait, areas around the new
                // centre must have been loaded.
                run("map 40.7128 -74.006 30");
                Assert.Contains(DjiShape(40.7128, -74.006, "LaGuardia Airport"), run("wait 10"));
            });
        }

        [Fact]
        public void OwnNoFlyDataShowsPlacesOfTheRegionAndItsZoneThenDjiAgain()
        {
            OnMap(run =>
            {
                // Switching to the app's own source returns the reloaded screen.
                string own = Source(run, MapViewModel.DroneAssistNFZ);
                // The places of the app's own server: a pin at each place, a restricted zone drawn from its polyline.
                var places = AppSession.WebAnswer("https://dronedata.example:8890/api/nfz").EnumerateArray().ToList();
                var redSquare = places.Single(p => p.GetProperty("name").GetString() == "Red Square");
                // The zone outline arrives as an encoded polyline; decoding gives the point count
                // and first point to compare.
                var kremlin = new Polyliner().Decode(places.Single(p => p.GetProperty("name").GetString() == "Kremlin").GetProperty("polyline").GetString());
                Assert.Contains($"pin \"Red Square\" {new Position(redSquare.GetProperty("lat").GetDouble(), redSquare.GetProperty("lon").GetDouble())}", own);
                // Sheremetyevo is in the list but outside the visible region, so it gets no pin.
                Assert.DoesNotContain("Sheremetyevo", own);
                // The own zones use a fixed red with alpha 0x33, unlike DJI areas, which use their
                // own colours.
                Assert.Contains($"polygon 1: {kremlin.Count} points from {new Position(kremlin[0].Latitude, kremlin[0].Longitude)} fill #33FF0000 stroke #FFFF0000", own);
                // Only the Kremlin zone is drawn, so there is no second polygon.
                Assert.DoesNotContain("polygon 2", own);
                string dji = Source(run, MapViewModel.DJINFZ);
                // Back on DJI data, the own places' pins are gone.
                Assert.DoesNotContain("pin ", dji);
                Assert.Contains(DjiShape(55.7558, 37.6173, "Moscow Kremlin"), dji);
            });
        }

        [Fact]
        public void FilterSwitchesHidePinsAndZonesAndAreKeptAcrossRuns()
        {
            // Shared device data lets the second session see the filter choices the first one
            // saved.
            string device = AppSession.NewDeviceData();
            OnMap(run =>
            {
                Source(run, MapViewModel.DroneAssistNFZ);
                // This glyph opens the filters; the glyph on the later line closes them and
                // returns the map.
                run("tap \uF0B0");
                run("toggle " + Text("HelipadText"));
                run("toggle " + Text("RestrictedZoneText"));
                string map = run("tap \uF057");
                // Helipads and restricted zones are both switched off, so neither the helipad nor
                // any polygon is drawn.
                Assert.DoesNotContain("Moscow City Helipad", map);
                Assert.DoesNotContain("polygon", map);
            }, device: device);
            OnMap(run =>
            {
                string map = Source(run, MapViewModel.DroneAssistNFZ);
                // Red Square still shows, so only the switched-off kinds are hidden after a
                // restart.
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
                    // The sheet is reopened for each type, since each answer closes it.
                    run("tap \uF5FD");
                    // The screen lists the map type in lower case right after the map's id.
                    Assert.Contains($"Map #WeatherMap {type.ToLowerInvariant()},", run("answer " + Text("MapType" + type)));
                }
            });
        }

        [Fact]
        public void TappingADjiPolygonOpensItsDetailsWithPhoneAndWebLinks()
        {
            OnMap(run =>
            {
                // With the default DJI source, polygon 2 is the Kremlin area.
                string kremlin = run("tap polygon 2");
                Assert.Contains("Label \"Moscow Kremlin\"", kremlin);
                // The phone row appears only for areas that have a phone number, and the Kremlin
                // has none.
                Assert.DoesNotContain(Text("AreaDetailsPhone") + ":", kremlin);
                Assert.StartsWith("[browser] https://kremlin.example", run("tap Url: https://kremlin.example"));
                // Tapping the overlay closes the details sheet before the camera moves.
                run("tap ModalityOverlay");
                run("map 40.7128 -74.006 30");
                run("wait 10");
                // After panning to New York, polygon 3 is an airport area whose details include
                // its code and a phone number.
                Assert.Contains("IATA: JFK", run("tap polygon 3"));
                // The phone row is tapped by its label and opens the dialer with the number.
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
                // Tapping outside the sheet closes the legend.
                Assert.DoesNotContain("DJI No-fly zone Legend", run("tap ModalityOverlay"));
            });
        }

        [Fact]
        public void SearchedPlaceMovesTheCamera()
        {
            OnMap(run =>
            {
                // This glyph opens the place search.
                run("tap \uF002");
                run("type PlaceSearchEntry London");
                run("wait 10");
                run("tap London");
                string map = run("wait 10");
                // The camera centres on the place the search answered and the DJI areas around it are drawn.
                var london = AppSession.WebAnswer("https://nominatim.openstreetmap.org/search?q=London&format=jsonv2&limit=20")[0];
                // This search service returns lat and lon as strings, so they are parsed with
                // invariant culture.
                double lat = double.Parse(london.GetProperty("lat").GetString(), CultureInfo.InvariantCulture), lon = double.Parse(london.GetProperty("lon").GetString(), CultureInfo.InvariantCulture);
                // Skip(1) drops group 0, the whole match, leaving the four corner numbers in
                // order: south lat, west lon, north lat, east lon.
                var region = Regex.Match(map, @"region (-?[\d.]+),(-?[\d.]+) \.\. (-?[\d.]+),(-?[\d.]+)").Groups.Cast<Group>().Skip(1).Select(g => double.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();
                // The camera's centre is the midpoint of the corners, checked to 4 decimal places.
                Assert.Equal(lat, (region[0] + region[2]) / 2, 4);
                Assert.Equal(lon, (region[1] + region[3]) / 2, 4);
                // The areas around the found place are drawn once the camera has moved.
                Assert.Contains(DjiShape(lat, lon, "Heathrow Airport"), map);
            });
        }

        [Fact]
        public void TheMapsOwnMyLocationButtonBringsTheCameraBackAndItsZonesLoad()
        {
            // The user looks at London, then the phone is in New York: the button goes there, keeping the zoom.
            OnMap(run =>
            {
                // Without a zoom, the camera moves to London and keeps the current zoom.
                run("map 51.5074 -0.1278");
                // LaGuardia is not drawn while the camera is over London.
                Assert.DoesNotContain(DjiShape(40.7128, -74.006, "LaGuardia Airport"), run("wait 10"));
                // The location is changed inside the running session; the button reads it on tap.
                Environment.SetEnvironmentVariable("DEVICE_LOCATION", "40.7128,-74.006");
                run("tap MyLocationButton");
                string screen = run("wait 10");
                // Centred on New York with the same 0.17966 by 0.31928 degree span as the Moscow
                // start, showing that the zoom was kept.
                Assert.Contains("region 40.62297,-74.16564 .. 40.80263,-73.84636", screen);
                Assert.Contains(DjiShape(40.7128, -74.006, "LaGuardia Airport"), screen);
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
                // The camera stays on the map's starting region, centred at 41.89, 12.49.
                Assert.Contains("region 41.715,12.315 .. 42.065,12.665", screen);
                Assert.DoesNotContain("polygon", screen);
                // With permission denied, the map shows no my-location button.
                Assert.DoesNotContain("MyLocationButton", screen);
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
                // 15, 25 lies between 10 and 20 and between 20 and 30, so it is inside.
                Assert.True(PositionHelper.RegionContainPosition(region, 15, 25));
                // A latitude of 25 is above the top edge of 20.
                Assert.False(PositionHelper.RegionContainPosition(region, 25, 25));
                // A longitude of 35 is beyond the east edge of 30.
                Assert.False(PositionHelper.RegionContainPosition(region, 15, 35));
                // A point on the edge (latitude 10) counts as outside.
                Assert.False(PositionHelper.RegionContainPosition(region, 10, 25));
            }
            // A null region contains nothing.
            Assert.False(PositionHelper.RegionContainPosition(null, 15, 25));
        }

        [Fact]
        public void OwnPlacesAreTakenFromTheVisibleRegionAtMostTwoHundred()
        {
            // A fresh device data directory for the view model's preferences.
            Environment.SetEnvironmentVariable("DEVICE_DATA", AppSession.NewDeviceData());
            // A new map shows 41.715..42.065 N, 12.315..12.665 E.
            var places = new[] { new MyPlaceInfo { Name = "outside", Lat = 45, Lon = 12.5, PlaceType = new Models.MyPlaceModel.PlaceType { Id = 1 } } }
                .Concat(Enumerable.Range(0, 250).Select(i => new MyPlaceInfo { Name = "inside", Lat = 41.9, Lon = 12.5, PlaceType = new Models.MyPlaceModel.PlaceType { Id = 1 } }))
                .ToList();
            // The view model is built directly on a new Map, whose starting region is the one
            // given in the comment above.
            var vm = new MapViewModel(new Map());
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            // The places are placed straight into the private field, skipping the download.
            typeof(MapViewModel).GetField("_droneAssistData", Private).SetValue(vm, places);
            // The two private steps run in the order the loading path calls them.
            typeof(MapViewModel).GetMethod("GetPlaceMarkStreams", Private).Invoke(vm, null);
            typeof(MapViewModel).GetMethod("DroneAssistNfzRender", Private).Invoke(vm, null);
            // 251 places were given, one outside the region; 250 were inside, and only 200 become
            // pins.
            Assert.Equal(200, vm.Locations.Count);
            // The place at latitude 45 lies north of 42.065, so every pin is an inside one.
            Assert.All(vm.Locations, pin => Assert.Equal("inside", pin.Label));
        }
    }
}
