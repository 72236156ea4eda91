// Stands in for the servers behind the proxy: the weatherapi.com forecast, the open-meteo hourly wind,
// the app's own server (dronedata.example: space weather, no-fly places and the AI assistant), the DJI
// geo areas, the NOAA Kp 3-day text forecast and the Nominatim search. Each answer is computed from the
// request and the small data files in data/ (places.json, nfz.json, dji.json, space.json); it holds the
// fields the app reads.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Web;

namespace Web
{
    public static class Answers
    {
        const double NoDataKm = 300;
        static readonly string DataFolder = Path.Combine(AppContext.BaseDirectory, "data");
        static readonly JsonArray Places = Load("places.json").AsArray();
        static readonly JsonArray NoFlyPlaces = Load("nfz.json").AsArray();
        static readonly JsonArray DjiAreas = Load("dji.json").AsArray();
        static readonly JsonNode Space = Load("space.json");
        static readonly string[] PlaceTypeNames = { "Common", "Airport", "Helipad", "RestrictedZone", "Jammer", "ServiceCenter" };
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        static JsonNode Load(string file) => JsonNode.Parse(File.ReadAllText(Path.Combine(DataFolder, file)));

        public static (int, string, string) Answer(string method, Uri uri, string body)
        {
            // Any exception while parsing or answering gives the same plain-text 400 with the
            // exception's message, whatever the service. A missing or non-numeric coordinate or a
            // bad JSON body are examples. An unknown host or path gives a plain-text 404.
            NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            string path = uri.AbsolutePath.ToLowerInvariant();
            bool ownServer = uri.Host == "dronedata.example";
            try
            {
                switch (uri.Host)
                {
                    case "api.weatherapi.com" when path == "/v1/forecast.json":
                        return Forecast(query);
                    case "api.open-meteo.com" when path == "/v1/forecast":
                        return Wind(query);
                    case "www-api.dji.com" when path.EndsWith("/api/geo/areas"):
                        return Json(DjiGeoAreas(Number(query["lat"]), Number(query["lng"]), Number(query["search_radius"])));
                    case "services.swpc.noaa.gov" when path == "/text/3-day-geomag-forecast.txt":
                        return (200, "text/plain", KpText());
                    case "nominatim.openstreetmap.org" when path == "/search":
                        // Nominatim caps limit at 40, but here any limit is taken as given. A
                        // missing limit means 10, as there.
                        return Json(Search(query["q"], int.Parse(query["limit"] ?? "10")));
                }
                if (ownServer && method == "POST" && path == "/api/spaceweather")
                    return Json(SpaceWeather(Number(query["latitude"]), Number(query["longitude"]), Number(query["altitude"]), Number(query["elevationRadius"])));
                if (ownServer && method == "GET" && path == "/api/nfz")
                    return Json(new JsonArray(NoFlyPlaces.Select(PlaceJson).ToArray()));
                if (ownServer && method == "POST" && path == "/api/nfz/getnearplaces")
                {
                    JsonNode request = JsonNode.Parse(body);
                    double lat = D(request["lat"]), lon = D(request["lon"]), miles = D(request["distance"]);
                    return Json(new JsonArray(NoFlyPlaces.Select(PlaceJson).Where(p => Km(lat, lon, D(p["lat"]), D(p["lon"])) * 0.621371 <= miles).ToArray()));
                }
                if (ownServer && method == "POST" && path == "/api/aiassist")
                {
                    JsonNode request = JsonNode.Parse(body);
                    return Json(new JsonObject { ["answer"] = Assist((string)request["question"] ?? "", (string)request["place"], (double?)request["lat"], (double?)request["lon"]) });
                }
                return (404, "text/plain", "Not Found");
            }
            catch (Exception e)
            {
                return (400, "text/plain", "Bad Request: " + e.Message);
            }
        }

        static (int, string, string) Json(JsonNode node, int status = 200) => (status, "application/json; charset=utf-8", node.ToJsonString(Options));

        static double D(JsonNode node) => node.GetValue<double>();

        static double Number(string text) => double.Parse(text, NumberStyles.Float, Invariant);

        static double Rad(double degrees) => degrees * Math.PI / 180;

        static double Mod(double value, double by) => (value % by + by) % by;

        static double Km(double lat1, double lon1, double lat2, double lon2)
        {
            double a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
            return 12742 * Math.Asin(Math.Sqrt(a));
        }

        // The nearest place, or null when it is farther than NoDataKm: there is no data there.
        static JsonNode Near(double lat, double lon) => Places.MinBy(p => Km(lat, lon, D(p["lat"]), D(p["lon"]))) is JsonNode place && Km(lat, lon, D(place["lat"]), D(place["lon"])) <= NoDataKm ? place : null;

        static string PlaceName(JsonNode place) => $"{place["name"]}, {place["region"]}, {place["country"]}";

        /// <summary>
        /// This is not geocoding as Nominatim does it. A place matches only when every word of the
        /// query, split at spaces and commas, occurs case-insensitively somewhere in its "name,
        /// region, country" text, so a partial word such as "par" matches any place whose text
        /// contains it. A blank query finds nothing.
        /// </summary>
        static JsonNode[] Matching(string text) => string.IsNullOrWhiteSpace(text)
            ? new JsonNode[0]
            : Places.Where(p => text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).All(word => PlaceName(p).Contains(word, StringComparison.OrdinalIgnoreCase))).ToArray();

        // weatherapi.com forecast.json: q is "lat,lon", the nearest place within NoDataKm.
        static (int, string, string) Forecast(NameValueCollection query)
        {
            // weatherapi.com's q also takes place names and other forms, but here only a "lat,lon"
            // pair is understood. Anything else, or a point farther than NoDataKm from every
            // place, gives the 1006 error. Non-numeric parts throw and get the plain-text 400 from
            // Answer.
            string[] latLon = (query["q"] ?? "").Split(',');
            JsonNode place = latLon.Length == 2 ? Near(Number(latLon[0]), Number(latLon[1])) : null;
            if (place == null)
                return Json(new JsonObject { ["error"] = new JsonObject { ["code"] = 1006, ["message"] = "No matching location found." } }, 400);

            int days = Math.Clamp(int.TryParse(query["days"], out int n) ? n : 1, 1, 14);
            JsonObject current = Weather(place, DateTime.Now);

            var forecastDays = new JsonArray();
            for (int day = 0; day < days; day++)
            {
                DateTime date = DateTime.Today.AddDays(day);
                JsonObject[] hours = Enumerable.Range(0, 24).Select(hour => Weather(place, date.AddHours(hour))).ToArray();
                (double sunrise, double dayLength) = Sun(place, date);
                forecastDays.Add(new JsonObject
                {
                    ["astro"] = new JsonObject
                    {
                        ["sunrise"] = Clock(sunrise + D(place["utcOffset"])),
                        ["sunset"] = Clock(sunrise + dayLength + D(place["utcOffset"]))
                    },
                    ["hour"] = new JsonArray(hours)
                });
            }

            // weatherapi.com adds alerts only when the request asks for them with alerts=yes. Here
            // every answer carries the place's alerts, each dated from today's UTC midnight to the
            // next one.
            var alerts = place["alerts"].AsArray().Select(alert =>
            {
                JsonNode copy = alert.DeepClone();
                copy["msgtype"] = "Alert";
                copy["effective"] = DateTime.UtcNow.Date.ToString("yyyy-MM-ddTHH:mm:ss+00:00", Invariant);
                copy["expires"] = DateTime.UtcNow.Date.AddDays(1).ToString("yyyy-MM-ddTHH:mm:ss+00:00", Invariant);
                return copy;
            });

            return Json(new JsonObject
            {
                ["current"] = current,
                ["forecast"] = new JsonObject { ["forecastday"] = forecastDays },
                ["alerts"] = new JsonObject { ["alert"] = new JsonArray(alerts.ToArray()) }
            });
        }

        // The weather of a place at a time (this machine's clock): the place's base values varied by its
        // solar hour (warmest at 15:00) and by the day from today.
        static JsonObject Weather(JsonNode place, DateTime time)
        {
            // These are not measured readings. Each value is a fixed function of the place's base
            // values and the time, so the same place and hour always give the same answer. For
            // example, temperature is the base temp plus 4·sin(2π(solarHour−9)/24), which is +4 at
            // solar 15:00 and −4 at 03:00, plus 2·sin(1.3·day).
            double utcHour = time.ToUniversalTime().TimeOfDay.TotalHours;
            int day = (time.Date - DateTime.Today).Days;
            (double sunrise, double dayLength) = Sun(place, time);
            double sinceSunrise = Mod(utcHour - sunrise, 24);
            bool isDay = sinceSunrise < dayLength;
            double solarHour = Mod(utcHour + D(place["lon"]) / 15, 24);
            double warmth = Math.Sin(2 * Math.PI * (solarHour - 9) / 24);
            double temp = Math.Round(D(place["temp"]) + 4 * warmth + 2 * Math.Sin(day * 1.3), 1);
            double wind = Math.Round(Math.Max(0, D(place["wind"]) * (1 + 0.3 * warmth) + 3 * Math.Sin(day * 1.7)), 1);
            int degree = (int)Mod(D(place["windDegree"]) + 15 * day + solarHour, 360);
            int cloud = (int)Math.Clamp(D(place["cloud"]) + 20 * Math.Sin(solarHour * Math.PI / 12 + day), 0, 100);
            int humidity = (int)Math.Clamp(D(place["humidity"]) - 10 * warmth, 0, 100);
            double precip = cloud > 60 ? D(place["precip"]) : 0;
            double visibility = cloud > 80 ? D(place["vis"]) * 0.6 : D(place["vis"]);
            double feelsLike = Math.Round(temp - wind / 10, 1);
            double gust = Math.Round(wind * 1.5, 1);
            (string text, int icon) = precip > 0 ? ("Light rain", 296)
                : cloud < 20 ? (isDay ? "Sunny" : "Clear", 113)
                : cloud < 50 ? ("Partly cloudy", 116)
                : cloud < 85 ? ("Cloudy", 119)
                : ("Overcast", 122);
            return new JsonObject
            {
                ["temp_c"] = temp,
                ["temp_f"] = Math.Round(temp * 9 / 5 + 32, 1),
                ["condition"] = new JsonObject { ["text"] = text, ["icon"] = $"//cdn.weatherapi.com/weather/64x64/{(isDay ? "day" : "night")}/{icon}.png" },
                ["wind_mph"] = Math.Round(wind / 1.609344, 1),
                ["wind_kph"] = wind,
                ["wind_degree"] = degree,
                ["precip_mm"] = precip,
                ["humidity"] = humidity,
                ["cloud"] = cloud,
                ["feelslike_c"] = feelsLike,
                ["feelslike_f"] = Math.Round(feelsLike * 9 / 5 + 32, 1),
                ["vis_km"] = visibility,
                ["uv"] = isDay ? Math.Round(D(place["uv"]) * Math.Sin(Math.PI * sinceSunrise / dayLength)) : 0,
                ["gust_mph"] = Math.Round(gust / 1.609344, 1),
                ["gust_kph"] = gust
            };
        }

        // Sunrise (UTC hours) and day length (hours) at the place on that date.
        static (double sunrise, double dayLength) Sun(JsonNode place, DateTime date)
        {
            double declination = -23.44 * Math.Cos(2 * Math.PI * (date.DayOfYear + 10) / 365);
            double halfDay = Math.Acos(Math.Clamp(-Math.Tan(Rad(D(place["lat"]))) * Math.Tan(Rad(declination)), -1, 1)) * 180 / Math.PI / 15;
            return (12 - D(place["lon"]) / 15 - halfDay, 2 * halfDay);
        }

        static string Clock(double hours) => DateTime.Today.AddMinutes((int)(Mod(hours, 24) * 60)).ToString("hh:mm tt", Invariant);

        // open-meteo forecast: 7 days of hours from today's midnight (this machine's clock), unix time,
        // with the hourly variables asked for, of the nearest place; farther than NoDataKm there are no hours.
        static (int, string, string) Wind(NameValueCollection query)
        {
            JsonNode place = Near(Number(query["latitude"]), Number(query["longitude"]));
            // open-meteo's forecast_days, timezone, timeformat and other options are ignored. The
            // answer always covers 7 × 24 = 168 hours when a place is near.
            string[] fields = (query["hourly"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
            string unknown = fields.FirstOrDefault(f => Unit(f) == null);
            if (unknown != null)
                return Json(new JsonObject { ["error"] = true, ["reason"] = $"Cannot initialize ForecastVariable from invalid String value {unknown}." }, 400);

            // open-meteo answers for any point on Earth. Here a point farther than NoDataKm from
            // every place still gets status 200, but with an empty time list and an empty array
            // for each asked variable.
            int count = place == null ? 0 : 7 * 24;
            JsonObject[] hours = Enumerable.Range(0, count).Select(hour => Weather(place, DateTime.Today.AddHours(hour))).ToArray();
            // open-meteo gives time as ISO 8601 text unless timeformat=unixtime is asked for, and
            // counts hours from GMT midnight unless a timezone is given. Here time is always unix
            // seconds counted from this machine's local midnight.
            var hourly = new JsonObject { ["time"] = new JsonArray(Enumerable.Range(0, count).Select(hour => (JsonNode)new DateTimeOffset(DateTime.Today.AddHours(hour)).ToUnixTimeSeconds()).ToArray()) };
            foreach (string field in fields)
                hourly[field] = new JsonArray(hours.Select(weather => (JsonNode)Math.Round(Hourly(field, weather), 1)).ToArray());
            return Json(new JsonObject { ["hourly"] = hourly });
        }

        // The hourly variables known here, with their units: another one is refused as open-meteo refuses it.
        static string Unit(string field) => field switch
        {
            "temperature_2m" => "°C",
            "freezinglevel_height" => "m",
            "cloudcover" => "%",
            "windgusts_10m" => "km/h",
            _ when field.StartsWith("windspeed_") && field.EndsWith("m") => "km/h",
            _ when field.StartsWith("winddirection_") && field.EndsWith("m") => "°",
            _ => null
        };

        // Wind grows with height (power law) and veers a degree per 10 m.
        static double Hourly(string field, JsonObject weather)
        {
            double height = field.StartsWith("wind") && !field.StartsWith("windgusts") ? Number(field.Substring(field.IndexOf('_') + 1).TrimEnd('m')) : 10;
            return field switch
            {
                "temperature_2m" => (double)weather["temp_c"],
                "freezinglevel_height" => Math.Max(0, (double)weather["temp_c"] * 154),
                "cloudcover" => (int)weather["cloud"],
                "windgusts_10m" => (double)weather["gust_kph"],
                _ when field.StartsWith("windspeed_") => (double)weather["wind_kph"] * Math.Pow(height / 10, 0.14),
                _ => Mod((int)weather["wind_degree"] + (height - 10) / 10, 360)
            };
        }

        // The app's own server: satellites of each system above the elevation mask, and Kp per day and hour.
        static JsonObject SpaceWeather(double lat, double lon, double altitude, double elevationMask)
        {
            var visible = Space["satellites"].AsArray().Where(s => Elevation(lat, lon, altitude, s) >= elevationMask).Select(s => (string)s["system"]).ToList();
            return new JsonObject
            {
                ["gpsCount"] = visible.Count(s => s == "GPS"),
                ["glonasCount"] = visible.Count(s => s == "GLONASS"),
                ["galileoCount"] = visible.Count(s => s == "Galileo"),
                ["beidouCount"] = visible.Count(s => s == "BeiDou"),
                ["kpIndex"] = new JsonArray(Enumerable.Range(0, 3).Select(day => (JsonNode)new JsonArray(Enumerable.Range(0, 24).Select(hour => (JsonNode)new JsonObject
                {
                    ["dateTime"] = DateTime.Today.AddDays(day).AddHours(hour).ToString("s", Invariant),
                    ["kpIndex"] = D(Space["kp"][day][hour / 3])
                }).ToArray())).ToArray())
            };
        }

        // Elevation angle (degrees) of a satellite seen from the ground point, from the central angle.
        static double Elevation(double lat, double lon, double altitudeMeters, JsonNode satellite)
        {
            double observer = 6371 + altitudeMeters / 1000, orbit = 6371 + D(satellite["altitudeKm"]);
            double satelliteLat = Rad(D(satellite["lat"]));
            double cos = Math.Sin(Rad(lat)) * Math.Sin(satelliteLat) + Math.Cos(Rad(lat)) * Math.Cos(satelliteLat) * Math.Cos(Rad(D(satellite["lon"]) - lon));
            return Math.Atan2(cos - observer / orbit, Math.Sin(Math.Acos(Math.Clamp(cos, -1, 1)))) * 180 / Math.PI;
        }

        // The app's own server's AI assistant, a plain stand-in of a language model: it picks its answer by
        // the question's words and says it from the data of the nearest place (the weather now, the no-fly
        // places within 20 km).
        static string Assist(string question, string placeText, double? lat, double? lon)
        {
            if (lat == null || lon == null)
                return "Which place do you mean? Please choose it first.";
            JsonNode place = Near(lat.Value, lon.Value);
            if (place == null)
                return $"I have no weather or no-fly data for {placeText}. Please choose another place.";
            JsonObject weather = Weather(place, DateTime.Now);
            double wind = (double)weather["wind_kph"], gust = (double)weather["gust_kph"];
            var near = NoFlyPlaces.Select(PlaceJson).Where(p => Km(lat.Value, lon.Value, D(p["lat"]), D(p["lon"])) <= 20).ToList();
            var zones = near.Where(p => (int)p["placeType"]["id"] is >= 1 and <= 4).Select(p => (string)p["name"]).ToList();
            var spots = near.Where(p => (int)p["placeType"]["id"] == 0).Select(p => (string)p["name"]).ToList();
            string weatherText = $"In {place["name"]} now: {weather["condition"]["text"]}, {weather["temp_c"]} °C, wind {wind} km/h, gusts {gust} km/h.";
            string zonesText = zones.Count == 0 ? "There are no no-fly places within 20 km." : $"No-fly places within 20 km: {string.Join(", ", zones)}.";
            string q = question.ToLowerInvariant();
            if (new[] { "погод", "weather" }.Any(q.Contains))
                return $"{weatherText} {(gust > 40 ? "Too windy for a small drone." : "Good weather for a flight.")}";
            if (new[] { "огранич", "высот", "restrict", "height" }.Any(q.Contains))
                return "Keep below 120 m above the ground and the drone in sight." + (zones.Count == 0 ? "" : $" Near {zones[0]} flights are restricted.");
            if (new[] { "где", "where" }.Any(q.Contains))
                return spots.Count == 0 ? $"I know no flying fields near {place["name"]}. {zonesText}" : $"Try {string.Join(", ", spots)}. {zonesText}";
            if (new[] { "запрет", "no-fly", "zone" }.Any(q.Contains))
                return zonesText + (zones.Count == 0 ? "" : " Do not fly there without a permit.");
            return $"{(zones.Count > 0 || gust > 40 ? "Take care before you fly here." : "Yes, you can fly here now.")} {weatherText} {zonesText}";
        }

        // NOAA 3-day geomagnetic forecast text: today and the next two days, 8 rows of 3 hours.
        static string KpText()
        {
            // NOAA's product also carries Ap and probability sections and notes. This text has
            // only the header lines and the Kp table, whose values are the fixed rows of
            // space.json's kp for days 0 to 2, not a forecast.
            DateTime today = DateTime.Today;
            var text = new StringBuilder();
            text.Append(":Product: 3-Day Geomagnetic Forecast\n");
            text.Append($":Issued: {DateTime.UtcNow.ToString("yyyy MMM dd HHmm", Invariant)} UTC\n\n");
            text.Append($"NOAA Kp index forecast {today.ToString("dd MMM", Invariant)} - {today.AddDays(2).ToString("dd MMM", Invariant)}\n");
            text.Append("           " + string.Concat(Enumerable.Range(0, 3).Select(day => today.AddDays(day).ToString("MMM dd", Invariant).PadLeft(10))) + "\n");
            for (int row = 0; row < 8; row++)
                text.Append($"{row * 3:00}-{row * 3 + 3:00}UT  " + string.Concat(Enumerable.Range(0, 3).Select(day => D(Space["kp"][day][row]).ToString("0.00", Invariant).PadLeft(10))) + "\n");
            return text.Append('\n').ToString();
        }

        // The no-fly place as the app's own server gives it; a restricted zone as a Google-encoded polyline.
        static JsonNode PlaceJson(JsonNode place)
        {
            JsonArray points = place["points"]?.AsArray();
            int type = (int)place["placeType"];
            return new JsonObject
            {
                ["id"] = (int)place["id"],
                ["name"] = (string)place["name"],
                ["subtitle"] = (string)place["subtitle"],
                ["lat"] = points == null ? D(place["lat"]) : D(points[0][0]),
                ["lon"] = points == null ? D(place["lon"]) : D(points[0][1]),
                ["polyline"] = points == null ? null : Encode(points),
                ["placeType"] = new JsonObject { ["id"] = type, ["name"] = PlaceTypeNames[type] }
            };
        }

        static string Encode(JsonArray points)
        {
            var text = new StringBuilder();
            long lastLat = 0, lastLon = 0;
            foreach (JsonNode point in points)
            {
                long lat = (long)Math.Round(D(point[0]) * 1e5), lon = (long)Math.Round(D(point[1]) * 1e5);
                EncodeValue(lat - lastLat, text);
                EncodeValue(lon - lastLon, text);
                (lastLat, lastLon) = (lat, lon);
            }
            return text.ToString();
        }

        static void EncodeValue(long value, StringBuilder text)
        {
            value = value < 0 ? ~(value << 1) : value << 1;
            for (; value >= 0x20; value >>= 5)
                text.Append((char)((0x20 | (value & 0x1f)) + 63));
            text.Append((char)(value + 63));
        }

        // DJI geo areas within search_radius (meters) of the point: a circle is a sub area with a radius and
        // no polygon; a polygon's points are [lng, lat].
        static JsonObject DjiGeoAreas(double lat, double lng, double radius)
        {
            var areas = DjiAreas.Where(a => Km(lat, lng, D(a["lat"]), D(a["lng"])) * 1000 <= radius).Select(area =>
            {
                JsonNode polygon = area["polygon"];
                var subArea = new JsonObject
                {
                    ["color"] = (string)area["color"],
                    ["lat"] = D(area["lat"]),
                    ["lng"] = D(area["lng"]),
                    ["radius"] = polygon == null ? (int)area["radius"] : 0,
                    ["polygon_points"] = polygon == null ? null : new JsonArray(polygon.DeepClone())
                };
                return (JsonNode)new JsonObject
                {
                    ["area_id"] = (int)area["id"],
                    ["name"] = (string)area["name"],
                    ["type"] = (int)area["type"],
                    ["lat"] = D(area["lat"]),
                    ["lng"] = D(area["lng"]),
                    ["radius"] = polygon == null ? (int)area["radius"] : 0,
                    ["level"] = (int)area["level"],
                    ["color"] = (string)area["color"],
                    ["address"] = (string)area["address"] ?? "",
                    ["description"] = (string)area["description"] ?? "",
                    ["url"] = (string)area["url"] ?? "",
                    ["phone"] = (string)area["phone"] ?? "",
                    ["faa_id"] = (string)area["faa_id"] ?? "",
                    ["iata"] = (string)area["iata"] ?? "",
                    ["sub_areas"] = new JsonArray(subArea)
                };
            });
            return new JsonObject { ["areas"] = new JsonArray(areas.ToArray()) };
        }

        static JsonArray Search(string q, int limit) => new JsonArray(Matching(q).Take(limit).Select(p => (JsonNode)new JsonObject
        {
            // Nominatim assigns its own place ids. Here the id is 100000 plus the place's index in
            // places.json, so it stays the same only while that file keeps its order.
            ["place_id"] = 100000 + Places.IndexOf(p),
            ["lat"] = D(p["lat"]).ToString(Invariant),
            ["lon"] = D(p["lon"]).ToString(Invariant),
            ["name"] = (string)p["name"],
            ["display_name"] = PlaceName(p)
        }).ToArray());
    }
}
