/*
 * Newtonsoft.Json data shapes for the AirMap airspace, ruleset and advisory responses, plus a
 * polygon request body. Each [JsonProperty] attribute binds a property to its snake_case JSON key,
 * so a C# property can be renamed freely but changing the attribute string breaks the binding.
 * Response wrappers hold a status string and a data member that nests the detail types: airspace
 * entries carry properties and geometry, rulesets carry rules and flight features, and advisories
 * carry properties, requirements, schedules and extents. A key missing from the JSON leaves
 * reference members null and value members at 0 or false, so callers must check lists and nested
 * objects before use.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DroneAssist.Models.AirMap
{
    /// <summary>
    /// One runway of an airport entry, with numbers stored exactly as sent. A JSON null for any of
    /// its doubles makes deserialization throw.
    /// </summary>
    public class Runway
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("length")]
        public double Length { get; set; }

        [JsonProperty("true_bearing")]
        public double TrueBearing { get; set; }

        [JsonProperty("runway_threshold_latitude")]
        public double RunwayThresholdLatitude { get; set; }

        [JsonProperty("runway_threshold_longitude")]
        public double RunwayThresholdLongitude { get; set; }
    }

    /// <summary>
    /// Airport details, nested under AirspaceData.Properties. Value-typed members such as Floor,
    /// Paved, Tower and Elevation read a missing key as 0 or false and throw on a JSON null.
    /// LongestRunway is the one nullable number here, so it accepts null.
    /// </summary>
    public class AirSpaceProperties
    {
        [JsonProperty("faa")]
        public string Faa { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("iata")]
        public string Iata { get; set; }

        [JsonProperty("icao")]
        public string Icao { get; set; }

        [JsonProperty("floor")]
        public double Floor { get; set; }

        [JsonProperty("paved")]
        public bool Paved { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("tower")]
        public bool Tower { get; set; }

        /// <summary>
        /// Newtonsoft fills this IList with a List&lt;Runway&gt;. It stays null when the key is
        /// missing and is empty for an empty JSON array.
        /// </summary>
        [JsonProperty("runways")]
        public IList<Runway> Runways { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("elevation")]
        public double Elevation { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("icao_country")]
        public string IcaoCountry { get; set; }

        [JsonProperty("longest_runway")]
        public double? LongestRunway { get; set; }

        [JsonProperty("instrument_approach_procedure")]
        public bool InstrumentApproachProcedure { get; set; }

        [JsonProperty("use")]
        public string Use { get; set; }

        [JsonProperty("faa_id")]
        public string FaaId { get; set; }

        [JsonProperty("global_id")]
        public string GlobalId { get; set; }

        /// <summary>
        /// With no [JsonProperty] attribute, the key is matched against the property name itself,
        /// which Newtonsoft compares case-insensitively when reading.
        /// </summary>
        public List<Helipad> Helipads { get; set; }
    }

    /// <summary>
    /// Helipad members carry no attributes, so each one binds only to a key spelled like its
    /// property name, ignoring case.
    /// </summary>
    public class Helipad
    {
        public string Name { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string HelipadDbId { get; set; }
    }

    /// <summary>
    /// GeoJSON-style shape of an airspace entry. Coordinates is kept as an untyped JArray because
    /// its nesting depth depends on Type: a Polygon has three array levels and a MultiPolygon has
    /// four. Readers must walk it according to Type.
    /// </summary>
    public class AirSpaceGeometry
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("coordinates")]
        public JArray Coordinates { get; set; }
    }

    /// <summary>
    /// One entry of AirSpaceResponse.Data. Latitude, Longitude, MinCircleRadius and LastUpdated are
    /// value types, so a missing key leaves 0 or DateTime.MinValue and a JSON null throws.
    /// </summary>
    public class AirspaceData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("airspace_uuid")]
        public string AirspaceUuid { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("min_circle_radius")]
        public double MinCircleRadius { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("last_updated")]
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// This member is of type AirSpaceProperties. It is not the Properties class further down,
        /// which belongs to advisories.
        /// </summary>
        [JsonProperty("properties")]
        public AirSpaceProperties Properties { get; set; }

        [JsonProperty("geometry")]
        public AirSpaceGeometry Geometry { get; set; }

        [JsonProperty("ruleset_id")]
        public string RulesetId { get; set; }
    }

    /// <summary>
    /// Wrapper for an airspace listing. status is kept as the raw string, and Data holds the
    /// entries in JSON order.
    /// </summary>
    public class AirSpaceResponse
    {
        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("data")]
        public List<AirspaceData> Data { get; set; }
    }

    /// <summary>
    /// Jurisdiction of a ruleset. id is an int, so a non-numeric JSON id fails the whole ruleset
    /// response.
    /// </summary>
    public class Jurisdiction
    {
        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("region")]
        public string region { get; set; }
    }

    /// <summary>
    /// One flight feature referenced by a ruleset or a rule. All members are plain strings, so
    /// units and input kinds are left for the caller to interpret.
    /// </summary>
    public class FlightFeature
    {
        [JsonProperty("flight_feature")]
        public string flight_feature { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("input_type")]
        public string input_type { get; set; }

        [JsonProperty("measurement_type")]
        public string measurement_type { get; set; }

        [JsonProperty("measurement_unit")]
        public string measurement_unit { get; set; }
    }

    /// <summary>
    /// A single rule within a ruleset. display_order is nullable, so a rule sent without an order
    /// keeps null rather than 0.
    /// </summary>
    public class Rule
    {
        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("short_text")]
        public string short_text { get; set; }

        [JsonProperty("display_order")]
        public int? display_order { get; set; }

        [JsonProperty("flight_features")]
        public List<FlightFeature> flight_features { get; set; }
    }

    /// <summary>
    /// One ruleset in AirMapRulsetsResponse.Data. It combines a jurisdiction, the airspace type
    /// names it covers, its flight features and its rules.
    /// </summary>
    public class Datum
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("short_name")]
        public string short_name { get; set; }

        [JsonProperty("selection_type")]
        public string selection_type { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        /// <summary>
        /// The JSON key is the C# keyword default, so the property is named Default and the
        /// attribute restores the key.
        /// </summary>
        [JsonProperty("default")]
        public bool Default { get; set; }

        [JsonProperty("jurisdiction")]
        public Jurisdiction jurisdiction { get; set; }

        [JsonProperty("airspace_types")]
        public List<string> airspace_types { get; set; }

        [JsonProperty("flight_features")]
        public List<FlightFeature> flight_features { get; set; }

        [JsonProperty("rules")]
        public List<Rule> rules { get; set; }
    }

    public class AirMapRulsetsResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("data")]
        public List<Datum> Data { get; set; }
    }

    /// <summary>
    /// Advisory details, reached through Advisory.properties. The class shares its name with the
    /// AirspaceData.Properties member, whose type is AirSpaceProperties instead.
    /// </summary>
    public class Properties
    {
        [JsonProperty("airport_id")]
        public string airport_id { get; set; }

        [JsonProperty("airport_name")]
        public string airport_name { get; set; }

        [JsonProperty("airspace_classification")]
        public string airspace_classification { get; set; }

        [JsonProperty("authorization")]
        public bool authorization { get; set; }

        /// <summary>
        /// The floor is an int while both ceilings are doubles, so only the ceilings keep
        /// fractional values.
        /// </summary>
        [JsonProperty("auto_auth_floor_m_agl")]
        public int auto_auth_floor_m_agl { get; set; }

        [JsonProperty("auto_auth_ceiling_m_agl")]
        public double auto_auth_ceiling_m_agl { get; set; }

        [JsonProperty("ceiling")]
        public int ceiling { get; set; }

        [JsonProperty("facility_id")]
        public string facility_id { get; set; }

        [JsonProperty("floor")]
        public int floor { get; set; }

        [JsonProperty("icao")]
        public string icao { get; set; }

        [JsonProperty("laanc")]
        public bool laanc { get; set; }

        [JsonProperty("laanc_auto_auth_enabled")]
        public bool laanc_auto_auth_enabled { get; set; }

        [JsonProperty("laanc_manual_auth_enabled")]
        public bool laanc_manual_auth_enabled { get; set; }

        [JsonProperty("last_edit_date")]
        public string last_edit_date { get; set; }

        [JsonProperty("manual_auth_ceiling_m_agl")]
        public double manual_auth_ceiling_m_agl { get; set; }

        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("url")]
        public string url { get; set; }
    }

    /// <summary>
    /// phone is typed object, so it holds whatever token the JSON sends, such as a string, a number
    /// or null.
    /// </summary>
    public class Notice
    {
        [JsonProperty("phone")]
        public object phone { get; set; }

        [JsonProperty("digital")]
        public bool digital { get; set; }
    }

    public class Requirements
    {
        [JsonProperty("notice")]
        public Notice notice { get; set; }
    }

    /// <summary>
    /// Day, Time, Date, Start and End together describe one schedule window: a weekday entry, plus
    /// start and end points made of a month, day, hour and minute, with no year.
    /// </summary>
    public class Day
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }
    }

    public class Time
    {
        [JsonProperty("hour")]
        public int hour { get; set; }

        [JsonProperty("minute")]
        public int minute { get; set; }
    }

    public class Date
    {
        [JsonProperty("month")]
        public int month { get; set; }

        [JsonProperty("day")]
        public int day { get; set; }
    }

    public class Start
    {
        [JsonProperty("time")]
        public Time time { get; set; }

        [JsonProperty("date")]
        public Date date { get; set; }
    }

    public class End
    {
        [JsonProperty("time")]
        public Time time { get; set; }

        [JsonProperty("date")]
        public Date date { get; set; }
    }

    /// <summary>
    /// A schedule window, nested as Schedule.data; it is unrelated to the Data members of the
    /// response wrappers. day_til is typed object, so it accepts null or any token.
    /// </summary>
    public class Data
    {
        [JsonProperty("utc_offset")]
        public int utc_offset { get; set; }

        [JsonProperty("excluded")]
        public bool excluded { get; set; }

        [JsonProperty("daylight_saving_adjust")]
        public bool daylight_saving_adjust { get; set; }

        [JsonProperty("day")]
        public Day day { get; set; }

        [JsonProperty("day_til")]
        public object day_til { get; set; }

        [JsonProperty("start")]
        public Start start { get; set; }

        [JsonProperty("end")]
        public End end { get; set; }
    }

    public class Schedule
    {
        [JsonProperty("data")]
        public Data data { get; set; }
    }

    public class Extents
    {
        [JsonProperty("floor_m")]
        public double floor_m { get; set; }

        [JsonProperty("ceiling_m")]
        public double ceiling_m { get; set; }

        [JsonProperty("floor_code")]
        public string floor_code { get; set; }

        [JsonProperty("ceiling_code")]
        public string ceiling_code { get; set; }
    }
    

    /// <summary>
    /// One advisory in AirMapResponse.data.advisories. city and state are typed object and accept
    /// null or any token. distance, rule_id, last_updated and the coordinates are value types and
    /// throw on a JSON null.
    /// </summary>
    public class Advisory
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("last_updated")]
        public DateTime last_updated { get; set; }

        [JsonProperty("longitude")]
        public double longitude { get; set; }

        [JsonProperty("latitude")]
        public double latitude { get; set; }

        [JsonProperty("distance")]
        public int distance { get; set; }

        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("city")]
        public object city { get; set; }

        [JsonProperty("state")]
        public object state { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("rule_id")]
        public int rule_id { get; set; }

        [JsonProperty("ruleset_id")]
        public string ruleset_id { get; set; }

        [JsonProperty("properties")]
        public Properties properties { get; set; }

        [JsonProperty("color")]
        public string color { get; set; }

        [JsonProperty("requirements")]
        public Requirements requirements { get; set; }

        [JsonProperty("active")]
        public bool active { get; set; }

        [JsonProperty("schedule")]
        public IList<Schedule> schedule { get; set; }

        [JsonProperty("extents")]
        public Extents extents { get; set; }
    }

    /// <summary>
    /// Payload of an advisory response: one overall color string and the list of advisories.
    /// </summary>
    public class AdvisoryData
    {
        [JsonProperty("color")]
        public string color { get; set; }

        [JsonProperty("advisories")]
        public IList<Advisory> advisories { get; set; }
    }
    public class AirMapResponse
    {
        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("data")]
        public AdvisoryData data { get; set; }
    }

    /// <summary>
    /// Request polygon in GeoJSON shape: Coordinates is a list of rings, each ring a list of
    /// positions, each position a list of numbers. Type starts as "Polygon", so a newly built
    /// instance serializes with that type.
    /// </summary>
    public class Geometry
    {
        [JsonProperty("coordinates")]
        public List<List<List<double>>> Coordinates { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; } = "Polygon";
    }
    /// <summary>
    /// Request body whose only member is the geometry. Under default Newtonsoft settings, a null
    /// Geometry is written as a JSON null.
    /// </summary>
    public class AirMapRequest
    {
        [JsonProperty("geometry")]
        public Geometry Geometry { get; set; }
    }
}
